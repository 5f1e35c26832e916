// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): the members OutlookSMS calls.
// The folders and their items live in one XML store file, loaded at start and written back on an
// item's Save or Move and on a folder's Add, so that a run can be seeded and read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderOutbox = 4, olFolderInbox = 6, olFolderContacts = 10, olFolderDrafts = 16 }
    public enum OlItemType { olMailItem = 0, olContactItem = 2 }
    public enum OlGender { olUnspecified = 0, olFemale = 1, olMale = 2 }
    public enum OlBodyFormat { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2 }

    public class Application
    {
        /// <summary>
        /// In this stub the constructor takes the path of the XML store file, unlike Outlook's
        /// Application, which is created with no arguments.
        /// </summary>
        public Application(string storeFile) { Session = new NameSpace(storeFile); }
        public NameSpace Session { get; private set; }
        public Explorer ActiveExplorer() { return new Explorer(Session); }
        public object CreateItem(OlItemType itemType)
        {
            if (itemType == OlItemType.olContactItem) return new ContactItem { Session = Session };
            return new MailItem { Session = Session };
        }
    }

    public class Explorer
    {
        internal Explorer(NameSpace session) { Session = session; }
        public NameSpace Session { get; private set; }
    }

    public class NameSpace
    {
        private readonly string file;
        private readonly Folder root;

        internal NameSpace(string storeFile)
        {
            file = storeFile;
            root = Folder.Load(XDocument.Load(file).Root.Element("Folder"), this, null);
        }

        /// <summary>The store's top folder, as Outlook lists one per store.</summary>
        public Folders Folders { get { return new Folders(new List<Folder> { root }, null); } }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return All(root).First(f => f.DefaultFolder == folderType.ToString());
        }

        public MAPIFolder GetFolderFromID(string entryID)
        {
            Folder found = All(root).FirstOrDefault(f => f.EntryID == entryID);
            if (found == null) throw new ArgumentException("No folder has the EntryID " + entryID);
            return found;
        }

        private static IEnumerable<Folder> All(Folder folder)
        {
            yield return folder;
            foreach (Folder child in folder.children)
                foreach (Folder f in All(child)) yield return f;
        }

        internal void Save()
        {
            new XDocument(new XElement("Store", root.ToXml())).Save(file);
        }
    }

    public interface MAPIFolder
    {
        string Name { get; }
        string EntryID { get; }
        string StoreID { get; }
        OlItemType DefaultItemType { get; }
        Folders Folders { get; }
        Items Items { get; }
    }

    public class Folder : MAPIFolder
    {
        internal NameSpace session;
        internal Folder parent;
        internal readonly List<Folder> children = new List<Folder>();
        internal readonly List<OutlookItem> items = new List<OutlookItem>();

        public string Name { get; internal set; }
        public string EntryID { get; internal set; }
        /// <summary>
        /// This stub returns the fixed text "store" for every folder, while Outlook gives each
        /// store's own ID string.
        /// </summary>
        public string StoreID { get { return "store"; } }
        public OlItemType DefaultItemType { get; internal set; }
        internal string DefaultFolder { get; set; }
        public Folders Folders { get { return new Folders(children, this); } }
        public Items Items { get { return new Items(items); } }

        internal static Folder Load(XElement e, NameSpace session, Folder parent)
        {
            Folder f = new Folder
            {
                session = session,
                parent = parent,
                Name = (string)e.Attribute("Name"),
                EntryID = (string)e.Attribute("EntryID") ?? Guid.NewGuid().ToString("N"),
                DefaultItemType = (OlItemType)Enum.Parse(typeof(OlItemType), (string)e.Attribute("DefaultItemType") ?? "olMailItem"),
                DefaultFolder = (string)e.Attribute("DefaultFolder")
            };
            foreach (XElement child in e.Elements())
            {
                if (child.Name == "Folder") f.children.Add(Load(child, session, f));
                else
                {
                    OutlookItem item = child.Name == "ContactItem" ? (OutlookItem)new ContactItem() : new MailItem();
                    item.Session = session;
                    item.Parent = f;
                    item.Read(child);
                    f.items.Add(item);
                }
            }
            return f;
        }

        internal XElement ToXml()
        {
            XElement e = new XElement("Folder", new XAttribute("Name", Name), new XAttribute("EntryID", EntryID),
                new XAttribute("DefaultItemType", DefaultItemType));
            if (DefaultFolder != null) e.Add(new XAttribute("DefaultFolder", DefaultFolder));
            e.Add(items.Select(i => i.ToXml()));
            e.Add(children.Select(c => c.ToXml()));
            return e;
        }
    }

    public class Folders : IEnumerable
    {
        private readonly List<Folder> list;
        private readonly Folder owner;

        internal Folders(List<Folder> list, Folder owner) { this.list = list; this.owner = owner; }

        public int Count { get { return list.Count; } }

        /// <summary>Throws for a name that is not there, as Outlook does.</summary>
        public MAPIFolder this[string name]
        {
            get
            {
                Folder f = list.FirstOrDefault(x => x.Name == name);
                if (f == null) throw new ArgumentException("The folder " + name + " is not there.");
                return f;
            }
        }

        /// <summary>
        /// This stub ignores the type argument, and the new folder always takes the parent folder's
        /// DefaultItemType, while Outlook gives the folder the item type that was passed in.
        /// </summary>
        public MAPIFolder Add(string name, object type = null)
        {
            Folder f = new Folder { session = owner.session, parent = owner, Name = name, EntryID = Guid.NewGuid().ToString("N"), DefaultItemType = owner.DefaultItemType };
            list.Add(f);
            owner.session.Save();
            return f;
        }

        public IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
    }

    public class Items : IEnumerable
    {
        private readonly List<OutlookItem> list;
        internal Items(List<OutlookItem> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
    }

    /// <summary>What contact and mail items share: their folder, Save and Move, and their fields in the store.</summary>
    public abstract class OutlookItem
    {
        internal NameSpace Session;
        internal Folder Parent;
        protected abstract OlDefaultFolders DefaultFolder { get; }

        /// <summary>A new item goes into its default folder.</summary>
        public void Save()
        {
            if (Parent == null)
            {
                Parent = (Folder)Session.GetDefaultFolder(DefaultFolder);
                Parent.items.Add(this);
            }
            Session.Save();
        }

        public object Move(MAPIFolder destFolder)
        {
            if (Parent != null) Parent.items.Remove(this);
            Parent = (Folder)destFolder;
            Parent.items.Add(this);
            Session.Save();
            return this;
        }

        private IEnumerable<PropertyInfo> Fields()
        {
            return GetType().GetProperties().Where(p => p.CanWrite);
        }

        internal void Read(XElement e)
        {
            foreach (PropertyInfo p in Fields())
            {
                string value = (string)e.Attribute(p.Name);
                if (value == null) continue;
                if (p.PropertyType == typeof(DateTime)) p.SetValue(this, DateTime.Parse(value, CultureInfo.InvariantCulture));
                else if (p.PropertyType.IsEnum) p.SetValue(this, Enum.Parse(p.PropertyType, value));
                else p.SetValue(this, value);
            }
        }

        internal XElement ToXml()
        {
            XElement e = new XElement(GetType().Name);
            foreach (PropertyInfo p in Fields())
            {
                object value = p.GetValue(this);
                if (value is DateTime) value = ((DateTime)value) == ContactItem.NoDate ? null : ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                if (value != null && value.ToString() != "") e.Add(new XAttribute(p.Name, value));
            }
            return e;
        }
    }

    public class ContactItem : OutlookItem
    {
        /// <summary>Outlook's "none" for a date field.</summary>
        internal static readonly DateTime NoDate = new DateTime(4501, 1, 1);
        protected override OlDefaultFolders DefaultFolder { get { return OlDefaultFolders.olFolderContacts; } }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string HomeAddress { get; set; }
        public string BusinessAddress { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string WebPage { get; set; }
        public string BusinessHomePage { get; set; }
        public OlGender Gender { get; set; }
        public DateTime Birthday { get; set; } = NoDate;
        public DateTime Anniversary { get; set; } = NoDate;
    }

    public class MailItem : OutlookItem
    {
        protected override OlDefaultFolders DefaultFolder { get { return OlDefaultFolders.olFolderDrafts; } }

        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public OlBodyFormat BodyFormat { get; set; }
    }
}
