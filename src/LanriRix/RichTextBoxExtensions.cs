using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanriRix
{
    static class RichTextBoxExtensions
    {
        //=========================================================
        // Appends the text as one line of the send log, in that colour.
        //=========================================================
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text + Environment.NewLine);
            box.SelectionColor = box.ForeColor;
        }
    }
}
