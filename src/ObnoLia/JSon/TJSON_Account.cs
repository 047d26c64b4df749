/*
 * Account record holding identity, contact, balance and account-date fields. Its base constructor
 * gets no arguments, so Data starts empty.
 */
using ObnoLia.Core;

namespace ObnoLia.JSon
{
    public class TJSON_Account: TBaseObject
    {
        public int Id;
        public string Username;
        public string Name;
        public string Mobile;
        public string Email;
        public int Balance;
        public string Address;
        public string StartAccount;
        public string ExpireAccount;
        public string InboxCode;

        public TJSON_Account() : base()
        {

        }
    }
}
