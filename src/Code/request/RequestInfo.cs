/*
 * Collects registration details and renders them as one <register> XML string through getXML. Each
 * text property is backed by a field initialised to "", so untouched fields appear as empty
 * elements rather than being left out. code and productcode have fixed defaults but are public
 * fields that callers can change before building the XML.
 */
using System;
using System.Linq;
using System.Text;
namespace Code.request
{
    public class RequestInfo
    {
        /// <summary>
        /// Written into &lt;code&gt; and &lt;productcode&gt; without a CDATA wrapper, unlike the
        /// text fields.
        /// </summary>
        public string code = "mb1000";
        public int productcode = 14;

        /// <summary>
        /// Every property below follows the same pattern: a private field starting at "", with a
        /// plain getter and setter and no validation.
        /// </summary>
        private String _companyname = "";
        public string companyname
        {
            set { _companyname = value; }
            get { return _companyname; }
        }

        private String _contactname = "";
        public string contactname
        {
            set { _contactname = value; }
            get { return _contactname; }
        }

        private String _contactsurname = "";
        public string contactsurname
        {
            set { _contactsurname = value; }
            get { return _contactsurname; }
        }
        private String _contacttitle = "";
        public string contacttitle
        {
            set { _contacttitle = value; }
            get { return _contacttitle; }
        }

        private String _phone = "";
        public string phone
        {
            set { _phone = value; }
            get { return _phone; }
        }


        private String _gsmphone = "";
        public string gsmphone
        {
            set { _gsmphone = value; }
            get { return _gsmphone; }
        }

        private String _fax = "";
        public string fax
        {
            set { _fax = value; }
            get { return _fax; }
        }



        private String _email = "";
        public string email
        {
            set { _email = value; }
            get { return _email; }
        }


        private String _website = "";
        public string website
        {
            set { _website = value; }
            get { return _website; }
        }


        private String _address = "";
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }


        private String _taxname = "";
        public string taxname
        {
            set { _taxname = value; }
            get { return _taxname; }
        }


        private String _taxnumber = "";
        public string taxnumber
        {
            set { _taxnumber = value; }
            get { return _taxnumber; }
        }


        private String _comment = "";
        public string comment
        {
            set { _comment = value; }
            get { return _comment; }
        }

        /// <summary>
        /// Builds the XML by string concatenation in a fixed element order: code, productcode, then
        /// the thirteen text fields. Each text field is wrapped in CDATA so characters such as &lt;
        /// and &amp; need no escaping; companyname "A&amp;B" becomes
        /// &lt;companyname&gt;&lt;![CDATA[A&amp;B]]&gt;&lt;/companyname&gt;. A null set through a
        /// property is concatenated as an empty string.
        /// </summary>
        public String getXML()
        {
            StringBuilder xmlDocument = new StringBuilder();
            // Nothing is indented or separated by newlines, so the whole document comes out on one
            // line.
            xmlDocument.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            xmlDocument.Append("<register>");
            xmlDocument.Append("<code>" + code + "</code>");
            xmlDocument.Append("<productcode>" + productcode + "</productcode>");
            xmlDocument.Append("<companyname><![CDATA[" + companyname + "]]></companyname>");
            xmlDocument.Append("<contactname><![CDATA[" + contactname + "]]></contactname>");
            xmlDocument.Append("<contactsurname><![CDATA[" + contactsurname + "]]></contactsurname>");
            xmlDocument.Append("<contacttitle><![CDATA[" + contacttitle + "]]></contacttitle>");
            xmlDocument.Append("<phone><![CDATA[" + phone + "]]></phone>");
            xmlDocument.Append("<gsmphone><![CDATA[" + gsmphone + "]]></gsmphone>");
            xmlDocument.Append("<fax><![CDATA[" + fax + "]]></fax>");
            xmlDocument.Append("<email><![CDATA[" + email + "]]></email>");
            xmlDocument.Append("<website><![CDATA[" + website + "]]></website>");
            xmlDocument.Append("<address><![CDATA[" + address + "]]></address>");
            xmlDocument.Append("<taxname><![CDATA[" + taxname + "]]></taxname>");
            xmlDocument.Append("<taxnumber><![CDATA[" + taxnumber + "]]></taxnumber>");
            xmlDocument.Append("<comment><![CDATA[" + comment + "]]></comment>");
            xmlDocument.Append("</register>");
            return xmlDocument.ToString();
        }
    }
}
