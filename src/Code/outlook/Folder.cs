/*
 * Keeps three named subfolders in the Outlook session, under the default Inbox, Outbox and
 * Contacts folders, and fills them with message and contact items. Every name comes from
 * getFolderName. A subfolder is found by indexing the parent's Folders collection, and it is added
 * when that lookup throws. getContactFolders lists contact folders by name and EntryID,
 * folderItemContact loads one of them back by that ID, and AddContact matches incoming contacts
 * against the loaded list before updating or creating one.
 */
using Microsoft.Office.Interop.Outlook;
using Code.api;
using System;
using Code;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

namespace Code.outlook
{
    public class Folder
    {
        /// <summary>
        /// Taken from the running add-in at construction; every method except getContactFolders
        /// reaches the session through it via ActiveExplorer().Session.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application application;

        public Folder()
        {
            
            this.application = OutlookSMS.Globals.ThisAddIn.Application;
        }
      
        /// <summary>
        /// Maps a Folders value to the subfolder name that every lookup and creation below uses;
        /// values outside the three cases give an empty string.
        /// </summary>
        public string getFolderName(Code.outlook.Folders f)
        {
            string mailBoxName;
            switch (f)
            {
                case Code.outlook.Folders.inbox:
                    mailBoxName = "Obveto Inbox";
                    break;
                case Code.outlook.Folders.outbox:
                    mailBoxName = "Obveto Outbox";
                    break;
                case Code.outlook.Folders.contact:
                    mailBoxName = "Obveto Kişiler";
                    break;
                default:
                    mailBoxName = "";
                    break;
            }
            return mailBoxName;
        }

        /// <summary>
        /// The catch adds the subfolder when the indexer lookup throws, then indexes again so the
        /// caller gets the stored folder cast to Folder.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Folder CheckContactFolder()
        {
            string contactFolderName = getFolderName(Code.outlook.Folders.contact);
            MAPIFolder contactFolders = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            try
            {
                return contactFolders.Folders[contactFolderName] as Microsoft.Office.Interop.Outlook.Folder;
            }
            catch
            {
                contactFolders.Folders.Add(contactFolderName);
                return contactFolders.Folders[contactFolderName] as Microsoft.Office.Interop.Outlook.Folder;
            }
        }

        /// <summary>
        /// Expects an EntryID, such as one produced by getContactFolders, and opens that folder
        /// from the session.
        /// </summary>
        public List<ContactItem> folderItemContact(String folderId)
        {
            MAPIFolder contactFolder = application.ActiveExplorer().Session.GetFolderFromID(folderId);
            List<ContactItem> myContacts = new List<ContactItem>();
            // Only contact items are taken; distribution lists and other item types are skipped.
            foreach (ContactItem contact in contactFolder.Items.OfType<ContactItem>())
            {
                myContacts.Add(contact);
            }
            return myContacts;
        }

        /// <summary>
        /// Scans the list in order and reuses the first entry whose PrimaryTelephoneNumber equals
        /// c.gsmno, or whose first and last names both equal c's. With no match, or with an empty
        /// list, it creates a new ContactItem. The list is only read, so a created contact is not
        /// appended to it. It returns true on every path that reaches the end.
        /// </summary>
        public bool AddContact(ContactInfo c,ref List<ContactItem> myContacts)
        {
            ContactItem myContact = null;
            bool isNew = false;
            foreach (ContactItem contact in myContacts)
            {
                if (contact.PrimaryTelephoneNumber == c.gsmno)
                {
                    myContact = contact;
                    break;
                }
                else if (contact.FirstName==c.firstname && contact.LastName == c.lastname)
                {
                    myContact = contact;
                    break;
                }
            }
            if (myContact == null)
            {
                myContact = application.CreateItem(OlItemType.olContactItem) as ContactItem;
                isNew = true;
            }

            // Dates are overwritten only for non-empty strings, passed with the pattern ddMMyyyy,
            // which expects text such as 25122020 for 25 December 2020.
            if (c.anniversary != "")
            {
                myContact.Anniversary = PortalSecurity.TryParse(c.anniversary, "ddMMyyyy");
            }
            if (c.birthday != "")
            {
                myContact.Birthday = PortalSecurity.TryParse(c.birthday, "ddMMyyyy");
            }
            // All remaining fields are copied on every call, replacing an existing contact's
            // values with c's, empty ones included.
            myContact.BusinessAddress = c.address_work;
            myContact.BusinessFaxNumber = c.fax_work;
            myContact.BusinessHomePage = c.web_work;
            myContact.BusinessTelephoneNumber = c.phone1_work;
            myContact.CallbackTelephoneNumber = c.phone2_work;
            myContact.CompanyName = c.company;
            myContact.Email1Address = c.email;
            myContact.FirstName = c.firstname;
            myContact.FullName = c.firstname+" "+c.lastname;
            // Only the exact string "bay" gives male; any other value, including empty, sets
            // female.
            myContact.Gender = c.gender == "bay" ? OlGender.olMale : OlGender.olFemale;
            myContact.HomeAddress = c.address;
            myContact.HomeFaxNumber = c.fax;
            myContact.HomeTelephoneNumber = c.phone;
            myContact.JobTitle = c.jobtitle;
            myContact.LastName = c.lastname;
            myContact.MobileTelephoneNumber = c.gsmno;
            myContact.WebPage = c.webpage;
            myContact.Save();
            


            // Existing contacts stay where they are; only a new one is moved into the contacts
            // subfolder, which is added if the indexer lookup throws.
            if (isNew)
            {
                string contactFolderName = getFolderName(Code.outlook.Folders.contact);
                MAPIFolder contactFolders = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                try
                {
                    myContact.Move(contactFolders.Folders[contactFolderName]);
                }
                catch
                {
                    myContact.Move(contactFolders.Folders.Add(contactFolderName, Type.Missing));
                }
            }

           
            
            return true;
        }

        /// <summary>
        /// The folder found here is discarded; the lookup only serves to reach the catch that adds
        /// a missing subfolder.
        /// </summary>
        public void CheckInbox()
        {
            string mailBoxName = getFolderName(Code.outlook.Folders.inbox);
            MAPIFolder inboxs = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            try
            {
                var folder = inboxs.Folders[mailBoxName];
            }
            catch
            {
                inboxs.Folders.Add(mailBoxName, Type.Missing);
            }
        }

        /// <summary>
        /// CheckInbox must run first, because the final Move indexes the subfolder by name with no
        /// fallback.
        /// </summary>
        public void AddMessageToInbox(string subject,string body)
        {
            CheckInbox();
            string mailBoxName = getFolderName(Code.outlook.Folders.inbox);
            MAPIFolder inboxs = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

            MailItem mi = application.CreateItem(OlItemType.olMailItem) as MailItem;
            mi.Subject = subject;
            // The same text is set as both plain and HTML body, and the format is HTML, so body is
            // treated as HTML markup.
            mi.Body = body;
            mi.HTMLBody = body;
            mi.BodyFormat = OlBodyFormat.olFormatHTML;
            mi.Save();
            mi.Move(inboxs.Folders[mailBoxName]);
        }

        public void CheckOutbox()
        {
            string mailBoxName = getFolderName(Code.outlook.Folders.outbox);
            MAPIFolder outboxs = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox);
            try
            {
                var folder = outboxs.Folders[mailBoxName];
            }
            catch
            {
                outboxs.Folders.Add(mailBoxName,Type.Missing);
            }
        }

        /// <summary>
        /// Follows AddMessageToInbox for the Outbox subfolder and depends on CheckOutbox in the
        /// same way.
        /// </summary>
        public void AddMessageToOutbox(string subject, string body)
        {
            CheckOutbox();
            string mailBoxName = getFolderName(Code.outlook.Folders.outbox);
            MAPIFolder outboxs = application.ActiveExplorer().Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox);

            MailItem mi = application.CreateItem(OlItemType.olMailItem) as MailItem;
            mi.Subject = subject;
            mi.Body = body;
            mi.HTMLBody = body;
            mi.BodyFormat = OlBodyFormat.olFormatHTML;
            mi.Save();
            mi.Move(outboxs.Folders[mailBoxName]);
        }


        /// <summary>
        /// Covers every store in the session and reads Application from the add-in globals rather
        /// than from the field.
        /// </summary>
        public List<ListItem> getContactFolders()
        {
            List<ListItem> myContactFolder = new List<ListItem>();
            Microsoft.Office.Interop.Outlook.Folders rootFolders = OutlookSMS.Globals.ThisAddIn.Application.ActiveExplorer().Session.Folders;
            getSubFolders(rootFolders, myContactFolder);
            return myContactFolder;
        }
        /// <summary>
        /// Recurses depth-first. A folder whose default item type is contact is added before its
        /// subfolders are visited, so parents come before children. All calls share one list, which
        /// is also the return value.
        /// </summary>
        private List<ListItem> getSubFolders(Microsoft.Office.Interop.Outlook.Folders folders, List<ListItem> mycontactFolder)
        {
            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder folder in folders)
            {
                if (folder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olContactItem)
                {
                    mycontactFolder.Add(new ListItem(folder.Name,folder.EntryID));
                }
                if (folder.Folders.Count > 0)
                {
                    getSubFolders(folder.Folders, mycontactFolder);
                }
            }
            return mycontactFolder;
        }
    }
}
