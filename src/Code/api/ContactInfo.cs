/*
 * Holds one contact's personal and work details as a plain data object with no behaviour. Every
 * string field starts as an empty string and every location number starts at -1, so an unfilled
 * contact reads as "" and -1 instead of null and 0. The two dates start at DateTime.MinValue, and
 * groups starts null.
 */
using System;
using System.Collections.Generic;

namespace Code.api
{
    public class ContactInfo
    {
        private int _contactid;
        private string _gsmno = "";
        private string _tckn = "";
        private string _firstname = "";
        private string _lastname = "";
        private string _email = "";
        private string _phone = "";
        private string _fax = "";
        private string _gender = "";
        private string _birthday = "";
        private string _anniversary = "";
        private string _address = "";
        /// <summary>
        /// City, town, district and street hold integers, not names, and -1 is their value until
        /// assigned.
        /// </summary>
        private int _city = -1;
        private int _town = -1;
        private int _district = -1;
        private int _street = -1;
        private string _webpage = "";
        private string _note = "";

        private string _company = "";
        private string _jobtitle = "";
        private string _email_work = "";
        private string _web_work = "";
        private string _phone1_work = "";
        private string _phone2_work = "";
        private string _fax_work = "";
        private string _address_work = "";
        /// <summary>
        /// Work location numbers default to -1 like the home ones.
        /// </summary>
        private int _city_work = -1;
        private int _town_work = -1;
        private int _district_work = -1;
        private int _street_work = -1;
        private string _taxname = "";
        private string _taxnumber = "";
        private string _zipcode = "";
        private DateTime _createdate;
        private DateTime _lastupdate;

        /// <summary>
        /// Each property reads and writes its backing field directly with no checks, so a setter
        /// can still store null in a string field.
        /// </summary>
        public int contactId { get { return _contactid; } set { _contactid = value; } }
        /// <summary>
        /// The number is kept as text, so leading zeros and a plus sign are preserved as given.
        /// </summary>
        public string gsmno { get { return _gsmno; } set { _gsmno = value; } }
        public string tckn { get { return _tckn; } set { _tckn = value; } }
        public string firstname { get { return _firstname; } set { _firstname = value; } }
        public string lastname { get { return _lastname; } set { _lastname = value; } }
        public string email { get { return _email; } set { _email = value; } }
        public string phone { get { return _phone; } set { _phone = value; } }
        public string fax { get { return _fax; } set { _fax = value; } }
        public string gender { get { return _gender; } set { _gender = value; } }
        public string birthday { get { return _birthday; } set { _birthday = value; } }
        public string anniversary { get { return _anniversary; } set { _anniversary = value; } }
        public string address { get { return _address; } set { _address = value; } }
        public int city { get { return _city; } set { _city = value; } }
        public int town { get { return _town; } set { _town = value; } }
        public int district { get { return _district; } set { _district = value; } }
        public int street { get { return _street; } set { _street = value; } }
        public string webpage { get { return _webpage; } set { _webpage = value; } }
        public string note { get { return _note; } set { _note = value; } }

        public string company { get { return _company; } set { _company = value; } }
        public string jobtitle { get { return _jobtitle; } set { _jobtitle = value; } }
        public string email_work { get { return _email_work; } set { _email_work = value; } }
        public string web_work { get { return _web_work; } set { _web_work = value; } }
        public string phone1_work { get { return _phone1_work; } set { _phone1_work = value; } }
        public string phone2_work { get { return _phone2_work; } set { _phone2_work = value; } }
        public string fax_work { get { return _fax_work; } set { _fax_work = value; } }
        public string address_work { get { return _address_work; } set { _address_work = value; } }

        /// <summary>
        /// These four properties are private, so code outside ContactInfo can neither read nor set
        /// the work location numbers. They stay -1 unless this class changes them.
        /// </summary>
        private int city_work { get { return _city_work; } set { _city_work = value; } }
        private int town_work { get { return _town_work; } set { _town_work = value; } }
        private int district_work { get { return _district_work; } set { _district_work = value; } }
        private int street_work { get { return _street_work; } set { _street_work = value; } }
        public string taxname { get { return _taxname; } set { _taxname = value; } }
        public string taxnumber { get { return _taxnumber; } set { _taxnumber = value; } }
        public string zipcode { get { return _zipcode; } set { _zipcode = value; } }
        /// <summary>
        /// createdate and lastupdate are non-nullable DateTime values, so an unset one reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime createdate { get { return _createdate; } set { _createdate = value; } }
        public DateTime lastupdate { get { return _lastupdate; } set { _lastupdate = value; } }
        /// <summary>
        /// groups has no initializer and is null until a caller assigns a list.
        /// </summary>
        public List<Group> groups { get; set; }

        /// <summary>
        /// isExists is a plain flag set by callers, and nothing here computes it.
        /// </summary>
        public bool isExists { get; set; }
    }
}
