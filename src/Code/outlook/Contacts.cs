/*
 * Reads contact items from the running Outlook session and turns them into ContactInfo records or
 * selectable ListItem entries, and also writes ContactInfo records back into a contact folder. The
 * two ListForSelect overloads and List keep only contacts whose parsed mobile number starts with
 * "5", and drop any later contact that repeats a number already kept. getSyncList instead reads
 * every contact of several folders through ListByFolderName and passes each one to checkAndMarge,
 * which fills its empty fields from matching contacts of folders read earlier. List can send its
 * number-keyed dictionary to Worker.checkGSM and keep only the numbers the response returns. The
 * long loops update a progress bar and a status label and call Application.DoEvents, so the form
 * keeps repainting while the work runs on the UI thread.
 */
using Code.api;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Application = System.Windows.Forms.Application;
using System.Windows.Forms;
using OutlookSMS;

namespace Code.outlook
{
    /// <summary>
    /// Holds no fields, so calls share no state beyond Outlook itself and the arguments passed in.
    /// The readers fetch the Outlook application from Globals.ThisAddIn on every call.
    /// </summary>
    public class Contacts
    {
        // hazır okunan kayıtlar
        public List<ListItem> ListForSelect(string folderId, ToolStripProgressBar _tp, ToolStripLabel _ts, Form form, Language languageCnt)
        {
            List<ListItem> contactList = new List<ListItem>();
            Microsoft.Office.Interop.Outlook.Application application = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Outlook.NameSpace outlookNamespace = application.Session;
            application.ActiveExplorer();
            // folderId is a folder entry id from the current Outlook session, such as the ids
            // getSyncList passes in as ListItem values.
            MAPIFolder contacts = outlookNamespace.GetFolderFromID(folderId);
            _ts.Text = languageCnt.getValue("Kayıtlar okunuyor");

            ContactInfo contactInfo;
            // Remembers the numbers already added to the result. The first contact with a given
            // number is kept and later contacts with the same number are skipped.
            HashSet<String> hashSetList = new HashSet<string>();
            int counter = 0;
            double counterDouble = 0;

            // Only the folder's contact items are read; other items, such as distribution lists,
            // are skipped.
            foreach (ContactItem contactItem in contacts.Items.OfType<ContactItem>())
            {
                // codes for the progress bar
                counterDouble = Convert.ToDouble(counter) / Convert.ToDouble(contacts.Items.Count);
                // The ratio is taken before counter is incremented, and it divides by the count of
                // all items in the folder, including non-contact items. With 4 contacts and no
                // other items, the bar shows 0, 25, 50 and 75 percent, so it never reaches 100
                // inside the loop. The clamp keeps the value within the bar's 0 to 100 range.
                if (counterDouble >= 1)
                {
                    counterDouble = 1;
                }
                counter++;
                _tp.Value = Convert.ToInt32(counterDouble * 100);
                // The {0:p} format prints the ratio as a percentage in the current culture, so
                // 0.25 shows as 25 percent with two decimals.
                _ts.Text = String.Format(languageCnt.getValue("Kayıtlar hazırlanıyor {0:p}"), counterDouble);
                // Pumps pending window messages so the new label text and bar value are painted
                // before the next contact is read. Other UI input is also handled at this point.
                Application.DoEvents();
                string gsmNumber = "";
                // The primary number is used when its parsed form starts with "5". When it is
                // empty, or its parsed form starts with anything else, the parsed mobile number is
                // used instead, whatever that yields.
                if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                    if (!gsmNumber.StartsWith("5"))
                    {
                        gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    }
                }
                else
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                }

                // A contact is listed only when the chosen number is non-empty, starts with "5"
                // and has not been seen yet in this call.
                if (!String.IsNullOrEmpty(gsmNumber) && gsmNumber.StartsWith("5") && !hashSetList.Contains(gsmNumber))
                {
                    hashSetList.Add(gsmNumber);
                    contactInfo = new ContactInfo();
                    contactInfo.address = contactItem.HomeAddress;
                    contactInfo.address_work = contactItem.BusinessAddress;
                    try
                    {
                        // Only dates earlier than now are stored, formatted day, month, year: 7
                        // March 1985 becomes "07031985". Dates not before now, and any exception
                        // while reading the property, leave the field unset.
                        if (contactItem.Anniversary < DateTime.Now)
                            contactInfo.anniversary = contactItem.Anniversary.ToString("ddMMyyyy");
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (contactItem.Birthday < DateTime.Now)
                            contactInfo.birthday = contactItem.Birthday.ToString("ddMMyyyy");
                    }
                    catch
                    {
                    }
                    contactInfo.company = contactItem.CompanyName;
                    try
                    {
                        // If reading Email1Address throws, the exception is swallowed and email
                        // stays unset. The rest of the contact is still built.
                        contactInfo.email = contactItem.Email1Address;
                    }
                    catch
                    {
                    }
                    contactInfo.email_work = contactItem.Email2Address;
                    contactInfo.fax = contactItem.HomeFaxNumber;
                    contactInfo.fax_work = contactItem.BusinessFaxNumber;
                    contactInfo.firstname = contactItem.FirstName;
                    try
                    {
                        // Only olMale maps to "bay". Every other OlGender value, including
                        // unspecified, maps to "bayan".
                        contactInfo.gender = contactItem.Gender == OlGender.olMale ? "bay" : "bayan";
                    }
                    catch
                    {
                    }
                    // gsmno is recomputed with the same primary-then-mobile rule that chose
                    // gsmNumber above.
                    if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                    {
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                        if (!contactInfo.gsmno.StartsWith("5"))
                        {
                            contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                        }
                    }
                    else
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    contactInfo.jobtitle = contactItem.JobTitle;
                    contactInfo.lastname = contactItem.LastName;
                    // The home and business numbers also go through parseGSM with 10. They are
                    // stored whatever they start with, because only gsmNumber is filtered.
                    contactInfo.phone = PortalSecurity.parseGSM(contactItem.HomeTelephoneNumber, 10);
                    contactInfo.phone1_work = PortalSecurity.parseGSM(contactItem.BusinessTelephoneNumber, 10);
                    contactInfo.phone2_work = PortalSecurity.parseGSM(contactItem.AssistantTelephoneNumber, 10);
                    contactInfo.webpage = contactItem.WebPage;

                    // The display text is "number - first last". The value is "90" followed by the
                    // number, so a number 5xxxxxxxxx gives 905xxxxxxxxx.
                    ListItem listItem = new ListItem(gsmNumber + " - " + contactItem.FirstName + " " + contactItem.LastName, "90" + gsmNumber);
                    listItem.ContactInfo = contactInfo;
                    contactList.Add(listItem);
                }
            }
            // Only the label changes here; the progress bar keeps its last value from the loop.
            _ts.Text = String.Format(languageCnt.getValue("Kayıtlar hazırlandı"));
            return contactList;
        }
        /// <summary>
        /// Builds the same filtered, de-duplicated ListItem list as the folder-id overload, but
        /// picks the folder by type. Every ContactType value, including the default branch,
        /// resolves to the default Contacts folder.
        /// </summary>
        public List<ListItem> ListForSelect(ContactType type, ToolStripProgressBar _tp, ToolStripLabel _ts, Form form, Language languageCnt)
        {
            List<ListItem> contactList = new List<ListItem>();
            Microsoft.Office.Interop.Outlook.Application application = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Outlook.NameSpace outlookNamespace = application.Session;
            application.ActiveExplorer();
            MAPIFolder contacts = null;
            _ts.Text = languageCnt.getValue("Kayıtlar okunuyor");
            switch (type)
            {
                case ContactType.DefaultContacts:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
                // SuggestedContacts reads the default Contacts folder, as List does.
                case ContactType.SuggestedContacts:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
                default:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
            }

            ContactInfo contactInfo;
            HashSet<String> hashSetList = new HashSet<string>();
            int counter = 0;
            double counterDouble = 0;

            // Each step below, from the progress update to the ListItem, matches the folder-id
            // overload one for one. A change to either overload must be repeated in the other to
            // keep both lists identical.
            foreach (ContactItem contactItem in contacts.Items.OfType<ContactItem>())
            {
                // codes for the progress bar
                counterDouble = Convert.ToDouble(counter) / Convert.ToDouble(contacts.Items.Count);
                if (counterDouble >= 1)
                {
                    counterDouble = 1;
                }
                counter++;
                _tp.Value = Convert.ToInt32(counterDouble * 100);
                _ts.Text = String.Format(languageCnt.getValue("Kayıtlar hazırlanıyor {0:p}"), counterDouble);
                Application.DoEvents();
                string gsmNumber = "";
                if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                    if (!gsmNumber.StartsWith("5"))
                    {
                        gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    }
                }
                else
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                }

                // Same filter as the other overload: a non-empty number starting with "5" that has
                // not been seen before in this call.
                if (!String.IsNullOrEmpty(gsmNumber) && gsmNumber.StartsWith("5") && !hashSetList.Contains(gsmNumber))
                {
                    hashSetList.Add(gsmNumber);
                    contactInfo = new ContactInfo();
                    contactInfo.address = contactItem.HomeAddress;
                    contactInfo.address_work = contactItem.BusinessAddress;
                    try
                    {
                        if (contactItem.Anniversary < DateTime.Now)
                            contactInfo.anniversary = contactItem.Anniversary.ToString("ddMMyyyy");
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (contactItem.Birthday < DateTime.Now)
                            contactInfo.birthday = contactItem.Birthday.ToString("ddMMyyyy");
                    }
                    catch
                    {
                    }
                    contactInfo.company = contactItem.CompanyName;
                    try
                    {
                        contactInfo.email = contactItem.Email1Address;
                    }
                    catch
                    {
                    }
                    contactInfo.email_work = contactItem.Email2Address;
                    contactInfo.fax = contactItem.HomeFaxNumber;
                    contactInfo.fax_work = contactItem.BusinessFaxNumber;
                    contactInfo.firstname = contactItem.FirstName;
                    try
                    {
                        contactInfo.gender = contactItem.Gender == OlGender.olMale ? "bay" : "bayan";
                    }
                    catch
                    {
                    }
                    if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                    {
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                        if (!contactInfo.gsmno.StartsWith("5"))
                        {
                            contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                        }
                    }
                    else
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    contactInfo.jobtitle = contactItem.JobTitle;
                    contactInfo.lastname = contactItem.LastName;
                    contactInfo.phone = PortalSecurity.parseGSM(contactItem.HomeTelephoneNumber, 10);
                    contactInfo.phone1_work = PortalSecurity.parseGSM(contactItem.BusinessTelephoneNumber, 10);
                    contactInfo.phone2_work = PortalSecurity.parseGSM(contactItem.AssistantTelephoneNumber, 10);
                    contactInfo.webpage = contactItem.WebPage;

                    ListItem listItem = new ListItem(gsmNumber + " - " + contactItem.FirstName + " " + contactItem.LastName, "90" + gsmNumber);
                    listItem.ContactInfo = contactInfo;
                    contactList.Add(listItem);
                }
            }
            _ts.Text = String.Format(languageCnt.getValue("Kayıtlar hazırlandı"));
            return contactList;
        }
        // ana kayıtlar okunuyor
        public List<ContactInfo> List(ContactType type, ToolStripProgressBar _tp, ToolStripLabel _ts, Form form, bool checkExists)
        {
            Microsoft.Office.Interop.Outlook.Application application = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Outlook.NameSpace outlookNamespace = application.Session;
            application.ActiveExplorer();
            MAPIFolder contacts = null;
            switch (type)
            {
                case ContactType.DefaultContacts:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
                case ContactType.SuggestedContacts:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
                default:
                    contacts = outlookNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                    break;
            }

            ContactInfo contactInfo;
            // Keyed by parsed mobile number. The first contact with a number is kept; contacts
            // whose number is empty or does not start with "5" are built but never added.
            Dictionary<String, ContactInfo> diList = new Dictionary<string, ContactInfo>();

            // Unlike ListForSelect, every contact is read in full before the number filter is
            // applied, and no progress is shown during the loop.
            foreach (ContactItem contactItem in contacts.Items.OfType<ContactItem>())
            {
                contactInfo = new ContactInfo();
                contactInfo.address = contactItem.HomeAddress;
                contactInfo.address_work = contactItem.BusinessAddress;
                try
                {
                    if (contactItem.Anniversary < DateTime.Now)
                        contactInfo.anniversary = contactItem.Anniversary.ToString("ddMMyyyy");
                }
                catch
                {
                }
                try
                {
                    if (contactItem.Birthday < DateTime.Now)
                        contactInfo.birthday = contactItem.Birthday.ToString("ddMMyyyy");
                }
                catch
                {
                }
                contactInfo.company = contactItem.CompanyName;
                try
                {
                    contactInfo.email = contactItem.Email1Address;
                }
                catch
                {
                }
                contactInfo.email_work = contactItem.Email2Address;
                contactInfo.fax = contactItem.HomeFaxNumber;
                contactInfo.fax_work = contactItem.BusinessFaxNumber;
                contactInfo.firstname = contactItem.FirstName;
                try
                {
                    contactInfo.gender = contactItem.Gender == OlGender.olMale ? "bay" : "bayan";
                }
                catch
                {
                }
                if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                {
                    contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                    if (!contactInfo.gsmno.StartsWith("5"))
                    {
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    }
                }
                else
                    contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                contactInfo.jobtitle = contactItem.JobTitle;
                contactInfo.lastname = contactItem.LastName;
                contactInfo.phone = PortalSecurity.parseGSM(contactItem.HomeTelephoneNumber, 10);
                contactInfo.phone1_work = PortalSecurity.parseGSM(contactItem.BusinessTelephoneNumber, 10);
                contactInfo.phone2_work = PortalSecurity.parseGSM(contactItem.AssistantTelephoneNumber, 10);
                contactInfo.webpage = contactItem.WebPage;

                // A later contact with an existing number is dropped here, so the earlier one
                // keeps the key.
                if (!String.IsNullOrEmpty(contactInfo.gsmno) && contactInfo.gsmno.StartsWith("5") && !diList.ContainsKey(contactInfo.gsmno))
                {
                    diList.Add(contactInfo.gsmno, contactInfo);
                }
            }
            List<ContactInfo> contactList = new List<ContactInfo>();
            // When checkExists is true, the result holds only the numbers the service returns, in
            // the order of response.GSMList. When it is false, the result holds every dictionary
            // value.
            if (checkExists)
            {
                Worker worker = new Worker();
                ResponseGSMCheck response = worker.checkGSM(diList);
                // A non-zero response code returns an empty list, not the unchecked contacts.
                if (response.Response.code == 0)
                {
                    foreach (GSMCheck gSMCheck in response.GSMList)
                    {
                        try
                        {
                            // Indexing a number the dictionary does not hold throws
                            // KeyNotFoundException. The empty catch swallows it, so any number the
                            // response adds on its own is skipped.
                            ContactInfo myItem = diList[gSMCheck.gsmno];

                            if (myItem != null)
                            {
                                myItem.contactId = gSMCheck.contactId;
                                // Only exists == 1 counts as present. The ContactInfo objects are
                                // updated in place, so the same instances inside diList change
                                // too.
                                myItem.isExists = gSMCheck.exists == 1;
                                contactList.Add(myItem);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                foreach (string dKey in diList.Keys)
                {
                    contactList.Add(diList[dKey]);
                }
            }
            return contactList;
        }
        // tüm kayıtlar okunuyor
        public Dictionary<ListItem, List<ContactInfo>> getSyncList(ToolStripProgressBar _tp, ToolStripLabel _ts, List<ListItem> contactfolderList)
        {
            // Folders are processed in list order. Each folder's merged list is added to d only
            // after all its contacts are merged, so checkAndMarge compares a contact only with
            // folders read earlier, never with its own folder. The first folder's contacts
            // therefore come back unchanged.
            Dictionary<ListItem, List<ContactInfo>> d = new Dictionary<ListItem, List<ContactInfo>>();
            foreach (ListItem f in contactfolderList)
            {
                // f.Key is used only as the label text; f.Value is the folder entry id passed to
                // ListByFolderName.
                _ts.Text = f.Key + " - Grup kayıtları okunuyor ";
                Application.DoEvents();
                List<ContactInfo> tempList = ListByFolderName(f.Value, true);
                List<ContactInfo> newList = new List<ContactInfo>();
                int ii = 0;
                foreach (ContactInfo cI in tempList)
                {
                    // ii is shown before it is incremented, so three contacts show 0 / 3, 1 / 3
                    // and 2 / 3.
                    _ts.Text = string.Format(f.Key + " - Grup kayıtları okunuyor {0} / {1}", ii, tempList.Count);
                    Application.DoEvents();
                    newList.Add(checkAndMarge(cI, d));
                    ii++;
                }
                // Dictionary.Add throws ArgumentException if contactfolderList holds a ListItem
                // equal to one already added.
                d.Add(f, newList);
            }
            _ts.Text = "Kayıt işleme işlemi tamamlandı";
            Application.DoEvents();
            return d;
        }
        /// <summary>
        /// Changes x in place and returns the same instance. x is compared with every contact of
        /// every folder already in myContactList, and its empty fields are filled from each match.
        /// </summary>
        private ContactInfo checkAndMarge(ContactInfo x, Dictionary<ListItem, List<ContactInfo>> myContactList)
        {
            foreach (ListItem folder in myContactList.Keys)
            {
                List<ContactInfo> oInfoList = myContactList[folder];
                foreach (ContactInfo oinfo in oInfoList)
                {
                    bool isMatched = false;
                    // Email is compared first, with plain string equality, and a name match is the
                    // fallback. Two contacts with the same non-empty email match, whatever their
                    // names; contacts without an email match only by name.
                    if (!String.IsNullOrEmpty(x.email) && x.email == oinfo.email)
                    {
                        isMatched = true;
                    }
                    else if (x.firstname == oinfo.firstname && x.lastname == oinfo.lastname)
                    {
                        // == on strings treats two nulls as equal, so two contacts without an
                        // email and without first and last names match each other.
                        isMatched = true;
                    }
                    // A field is copied only while it is still null or empty, so the earliest
                    // match wins. If the first match has company "A" and a later match has "B", x
                    // keeps "A". An email filled here from one match is then used to compare x
                    // with the contacts that follow.
                    if (isMatched)
                    {
                        if (String.IsNullOrEmpty(x.address))
                        {
                            x.address = oinfo.address;
                        }
                        if (String.IsNullOrEmpty(x.address_work))
                        {
                            x.address_work = oinfo.address_work;
                        }
                        if (String.IsNullOrEmpty(x.anniversary))
                        {
                            x.anniversary = oinfo.anniversary;
                        }
                        if (String.IsNullOrEmpty(x.birthday))
                        {
                            x.birthday = oinfo.birthday;
                        }
                        if (String.IsNullOrEmpty(x.company))
                        {
                            x.company = oinfo.company;
                        }
                        if (String.IsNullOrEmpty(x.email))
                        {
                            x.email = oinfo.email;
                        }
                        if (String.IsNullOrEmpty(x.email_work))
                        {
                            x.email_work = oinfo.email_work;
                        }
                        if (String.IsNullOrEmpty(x.fax))
                        {
                            x.fax = oinfo.fax;
                        }
                        if (String.IsNullOrEmpty(x.fax_work))
                        {
                            x.fax_work = oinfo.fax_work;
                        }
                        if (String.IsNullOrEmpty(x.firstname))
                        {
                            x.firstname = oinfo.firstname;
                        }
                        if (String.IsNullOrEmpty(x.gender))
                        {
                            x.gender = oinfo.gender;
                        }
                        if (string.IsNullOrEmpty(x.gsmno))
                        {
                            x.gsmno = oinfo.gsmno;
                        }
                        if (string.IsNullOrEmpty(x.jobtitle))
                        {
                            x.jobtitle = oinfo.jobtitle;
                        }
                        if (string.IsNullOrEmpty(x.lastname))
                        {
                            x.lastname = oinfo.lastname;
                        }
                        if (string.IsNullOrEmpty(x.note))
                        {
                            x.note = oinfo.note;
                        }
                        if (string.IsNullOrEmpty(x.phone))
                        {
                            x.phone = oinfo.phone;
                        }
                        if (string.IsNullOrEmpty(x.phone1_work))
                        {
                            x.phone1_work = oinfo.phone1_work;
                        }
                        if (String.IsNullOrEmpty(x.phone2_work))
                        {
                            x.phone2_work = oinfo.phone2_work;
                        }
                        if (string.IsNullOrEmpty(x.taxname))
                        {
                            x.taxname = oinfo.taxname;
                        }
                        if (String.IsNullOrEmpty(x.taxnumber))
                        {
                            x.taxnumber = oinfo.taxnumber;
                        }
                        if (String.IsNullOrEmpty(x.web_work))
                        {
                            x.web_work = oinfo.web_work;
                        }
                        if (string.IsNullOrEmpty(x.webpage))
                        {
                            x.webpage = oinfo.webpage;
                        }
                        if (String.IsNullOrEmpty(x.zipcode))
                        {
                            x.zipcode = oinfo.zipcode;
                        }

                    }
                }
            }
            // The caller gets x back; for a contact with no match it is unchanged.
            return x;
        }
        /// <summary>
        /// This builds a ContactInfo for every contact in the folder with the given id. There is no
        /// number filter and no duplicate filter, so the list length equals the folder's contact
        /// item count.
        /// </summary>
        private List<ContactInfo> ListByFolderName(string folderId, bool checkExists)
        {
            // Unlike the other readers, this method adds every ContactItem to the list, whatever
            // its number. getSyncList relies on that to merge contacts that have no mobile number.
            List<ContactInfo> contactList = new List<ContactInfo>();
            Microsoft.Office.Interop.Outlook.Application application = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Outlook.NameSpace outlookNamespace = application.Session;
            application.ActiveExplorer();
            MAPIFolder contacts = outlookNamespace.GetFolderFromID(folderId);

            ContactInfo contactInfo;
            HashSet<String> hashSetList = new HashSet<string>();
            int counter = 0;
            double counterDouble = 0;

            foreach (ContactItem contactItem in contacts.Items.OfType<ContactItem>())
            {
                // codes for the progress bar
                counterDouble = Convert.ToDouble(counter) / Convert.ToDouble(contacts.Items.Count);
                if (counterDouble >= 1)
                {
                    counterDouble = 1;
                }
                counter++;
                string gsmNumber = "";
                if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                    if (!gsmNumber.StartsWith("5"))
                    {
                        gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    }
                }
                else
                {
                    gsmNumber = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                }
                // The fields are filled in the same way as in ListForSelect: the dates are kept
                // only when earlier than now, and the email and gender reads are guarded.
                contactInfo = new ContactInfo();
                contactInfo.address = contactItem.HomeAddress;
                contactInfo.address_work = contactItem.BusinessAddress;
                try
                {
                    if (contactItem.Anniversary < DateTime.Now)
                        contactInfo.anniversary = contactItem.Anniversary.ToString("ddMMyyyy");
                }
                catch
                {
                }
                try
                {
                    if (contactItem.Birthday < DateTime.Now)
                        contactInfo.birthday = contactItem.Birthday.ToString("ddMMyyyy");
                }
                catch
                {
                }
                contactInfo.company = contactItem.CompanyName;
                try
                {
                    contactInfo.email = contactItem.Email1Address;
                }
                catch
                {
                }
                contactInfo.email_work = contactItem.Email2Address;
                contactInfo.fax = contactItem.HomeFaxNumber;
                contactInfo.fax_work = contactItem.BusinessFaxNumber;
                contactInfo.firstname = contactItem.FirstName;
                try
                {
                    contactInfo.gender = contactItem.Gender == OlGender.olMale ? "bay" : "bayan";
                }
                catch
                {
                }
                if (!String.IsNullOrEmpty(contactItem.PrimaryTelephoneNumber))
                {
                    contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.PrimaryTelephoneNumber, 10);
                    if (!contactInfo.gsmno.StartsWith("5"))
                    {
                        contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                    }
                }
                else
                    contactInfo.gsmno = PortalSecurity.parseGSM(contactItem.MobileTelephoneNumber, 10);
                contactInfo.jobtitle = contactItem.JobTitle;
                contactInfo.lastname = contactItem.LastName;
                contactInfo.phone = PortalSecurity.parseGSM(contactItem.HomeTelephoneNumber, 10);
                contactInfo.phone1_work = PortalSecurity.parseGSM(contactItem.BusinessTelephoneNumber, 10);
                contactInfo.phone2_work = PortalSecurity.parseGSM(contactItem.AssistantTelephoneNumber, 10);
                contactInfo.webpage = contactItem.WebPage;

                // The list keeps the folder's item order, which is the order in which
                // checkAndMarge sees the contacts.
                contactList.Add(contactInfo);
            }
            return contactList;
        }
        /// <summary>
        /// Writes each ContactInfo into the folder returned by Folder.CheckContactFolder, one
        /// AddContact call per record in list order. It returns true once the loop completes; an
        /// exception from any call leaves the method without a return value.
        /// </summary>
        public bool addObvetoContacts(List<ContactInfo> myContacts, ToolStripProgressBar _tp, ToolStripLabel _ts)
        {
            // The same Folder instance supplies the target folder, its existing items and the
            // AddContact calls.
            outlook.Folder folderController = new Folder();
            MAPIFolder contactFolder = folderController.CheckContactFolder();
            _tp.Visible = true;
            _ts.Text = "Obveto Web Kayıtlarının aktarımı başladı.";
            Application.DoEvents();
            // The folder's existing items are loaded once, by the folder's EntryID. The same list
            // is passed by ref to every AddContact call, so any replacement AddContact makes is
            // seen by the next call.
            List<ContactItem> contactItemFolder = folderController.folderItemContact(contactFolder.EntryID);
            for (int i = 0; i < myContacts.Count; i++)
            {
                _ts.Text = String.Format("Obveto Web Kayıtları outlook kayıtlarınıza aktarılıyor. {0} / {1}", (i + 1), myContacts.Count);
                // Uses i + 1 so that the last record shows 100: with 4 records the bar shows 25,
                // 50, 75 and 100. An empty list skips the loop, so this division never runs with a
                // zero count.
                _tp.Value = System.Convert.ToInt32(Convert.ToDouble(i + 1) / Convert.ToDouble(myContacts.Count) * 100);
                Application.DoEvents();
                folderController.AddContact(myContacts[i], ref contactItemFolder);
            }
            // The bar is hidden again only on normal completion. An exception thrown in the loop
            // leaves it visible.
            _tp.Visible = false;
            _ts.Text = "Obveto Web Kayıtlarının aktarımı tamamlandı.";
            Application.DoEvents();
            return true;
        }
    }
}
