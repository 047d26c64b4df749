// Stand-in for Excel: one window that loads the add-in as Excel does through VSTO, shows its ribbon
// tab and holds its workbook, a tab and a grid for each sheet. Usage: ExcelHost.exe [sheet.csv]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    class Program : Form
    {
        private readonly Excel.Workbook book;
        private readonly TabControl sheets = new TabControl { Dock = DockStyle.Fill };

        [STAThread]
        static void Main(string[] args)
        {
            var application = new Excel.Application();
            if (args.Length > 0) ReadCsv(args[0], application.ActiveWorkbook.ActiveSheet);
            List<RibbonBase> ribbons = AddInLoader.Load(Assembly.Load("LanriRix"), application);
            Application.Run(new Program(application.ActiveWorkbook, ribbons));
        }

        /// <summary>
        /// Fills the sheet as Excel opens a CSV file: its first line is row 1, each cell holds its text.
        /// </summary>
        static void ReadCsv(string path, Excel.Worksheet sheet)
        {
            using (var parser = new TextFieldParser(path) { HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(",");
                for (int row = 1; !parser.EndOfData; row++)
                {
                    string[] fields = parser.ReadFields();
                    for (int column = 1; column <= fields.Length; column++) sheet.SetValue(row, column, fields[column - 1]);
                }
            }
        }

        Program(Excel.Workbook book, List<RibbonBase> ribbons)
        {
            this.book = book;
            Size = new Size(1100, 650);
            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 130, WrapContents = false, AutoScroll = true };
            foreach (RibbonTab tab in ribbons.SelectMany(r => r.Tabs))
            {
                Text = tab.Label;
                foreach (RibbonGroup group in tab.Groups)
                {
                    var items = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    foreach (RibbonControl item in group.Items) items.Controls.Add(Show(item, item is RibbonButton ? new Button() : (Control)new Label()));
                    var box = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    box.Controls.Add(items);
                    ribbon.Controls.Add(Show(group, box));
                }
            }
            var addSheet = new Button { Text = "+", Dock = DockStyle.Bottom };
            addSheet.Click += (s, e) => book.Worksheets.Add();
            Controls.Add(sheets);
            Controls.Add(addSheet);
            Controls.Add(ribbon);

            ShowSheets();
            book.SheetsChanged += (s, e) => ShowSheets();
            sheets.SelectedIndexChanged += (s, e) => ((Excel.Worksheet)sheets.SelectedTab.Tag).Activate();
            FormClosed += (s, e) => ribbons.ForEach(r => r.OnClose());
        }

        /// <summary>
        /// Shows the ribbon control's caption, image, Enabled and Visible, now and on each change; a
        /// button press raises its Click. An exception thrown by the add-in's handler is shown and the
        /// window goes on, as Excel reports a failing add-in without closing.
        /// </summary>
        static Control Show(RibbonControl item, Control control)
        {
            var button = item as RibbonButton;
            control.AutoSize = true;
            if (button != null)
            {
                ((Button)control).TextImageRelation = TextImageRelation.ImageAboveText;
                control.Click += (s, e) =>
                {
                    try { button.PerformClick(); }
                    catch (Exception error) { MessageBox.Show(error.Message, item.Label); }
                };
            }
            EventHandler update = (s, e) =>
            {
                control.Text = item.Label;
                control.Visible = item.Visible;
                control.Enabled = item.Enabled;
                if (button != null) ((Button)control).Image = button.ShowImage ? button.Image : null;
            };
            update(null, null);
            item.Changed += update;
            return control;
        }

        /// <summary>
        /// A tab for each sheet not shown yet, and the active sheet's tab chosen.
        /// </summary>
        void ShowSheets()
        {
            foreach (Excel.Worksheet sheet in book.Worksheets.Where(w => !sheets.TabPages.Cast<TabPage>().Any(p => p.Tag == w)))
            {
                var page = new TabPage(sheet.Name) { Tag = sheet };
                page.Controls.Add(Grid(sheet));
                sheets.TabPages.Add(page);
            }
            sheets.SelectedTab = sheets.TabPages.Cast<TabPage>().First(p => p.Tag == book.ActiveSheet);
        }

        /// <summary>
        /// A grid over the sheet's cells: it shows what the add-in writes as it writes it, and what
        /// the user types goes into the sheet.
        /// </summary>
        static DataGridView Grid(Excel.Worksheet sheet)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false };
            Action<int, int> grow = (rows, columns) =>
            {
                while (grid.ColumnCount < columns) grid.Columns.Add("", ColumnName(grid.ColumnCount + 1));
                if (grid.RowCount < rows) grid.RowCount = rows;
            };
            Excel.Range used = sheet.UsedRange;
            grow(Math.Max(100, used.Rows.Count + 20), Math.Max(26, used.Columns.Count));
            grid.CellValueNeeded += (s, e) => e.Value = sheet.GetValue(e.RowIndex + 1, e.ColumnIndex + 1);
            grid.CellValuePushed += (s, e) => sheet.SetValue(e.RowIndex + 1, e.ColumnIndex + 1, e.Value);
            grid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.Font,
                new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height), grid.ForeColor);
            sheet.Changed += (row, column) =>
            {
                grow(row + 20, column);
                grid.InvalidateCell(column - 1, row - 1);
            };
            return grid;
        }

        static string ColumnName(int number)
        {
            return number <= 0 ? "" : ColumnName((number - 1) / 26) + (char)('A' + (number - 1) % 26);
        }
    }
}
