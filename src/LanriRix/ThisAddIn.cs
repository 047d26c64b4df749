using System.Collections.Generic;

namespace LanriRix
{
    public partial class ThisAddIn
    {
        // The logged-in account, kept for every later gateway call.
        public string gUsername = "";
        public string gPassword = "";
        public int gBalance = 0;
        public List<string> gSenders = new List<string>();
    }
}
