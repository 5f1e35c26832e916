/*
 * Translates Windows Forms text through a per-language XML file and adds to that file any entry it
 * lacks. The file path is fixed when an instance is built, from the application folder and the
 * current language. When a form is given, LoadContent finds or creates a node for that form under
 * Forms. It then walks the form's controls recursively to add one entry per label, button, check
 * box, radio button, grid column and tab page, saves, and wires Escape and help-button handlers.
 * getValue and the add methods rely on formNode and currentPath set there, while getError and
 * getKeyword need only the loaded document and save on each new entry.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Code.api;
using wins;

namespace Code
{
    public class Language
    {
        private XmlDocument doc;
        private XmlNode formNode;
        private Form _form;

        /// <summary>
        /// Field initializers run before the constructor body, so the language in effect at
        /// construction picks the file, and a later language change needs a new instance.
        /// </summary>
        private string xmlPath = FileHelper.GetApplicationPath() + "/languages/" + OutlookSMS.Globals.CurrentLanguage + ".xml";

        private string currentPath;

        /// <summary>
        /// Like the other two format properties, this expects the node to be present:
        /// SelectSingleNode returns null otherwise, and reading InnerText then throws
        /// NullReferenceException.
        /// </summary>
        public string LongDateFormat
        {
            get
            {
                return doc.SelectSingleNode("//Language//longdateformat").InnerText;
            }
        }

        public string DateFormat
        {
            get
            {
                return doc.SelectSingleNode("//Language//dateformat").InnerText;
            }
        }

        public string NumericFormat
        {
            get
            {
                return doc.SelectSingleNode("//Language//numericformat").InnerText;
            }
        }

        public string getError(Response response)
        {
            return getError(response.code, response.description);
        }

        /// <summary>
        /// Looks up Err_&lt;code&gt; under ErrorCodes, so code 12 reads Err_12. A code seen for the
        /// first time is stored with the given description and saved. Later calls return the stored
        /// text, which may have been translated, instead of the description passed in.
        /// </summary>
        public string getError(int code, string description)
        {
            XmlNode node = doc.SelectSingleNode("//Language//ErrorCodes");
            if (node == null)
            {
                node = doc.CreateElement("ErrorCodes");
                doc.SelectSingleNode("//Language").AppendChild(node);
                doc.Save(xmlPath);
            }
            node = node.SelectSingleNode("Err_" + code);
            if (node == null)
            {
                node = doc.CreateElement("Err_" + code);
                node.InnerText = description;
                doc.SelectSingleNode("//Language//ErrorCodes").AppendChild(node);
                doc.Save(xmlPath);
            }
            return node.InnerText;
        }

        /// <summary>
        /// Uses the same find-or-add scheme as getError, keyed by the keyword turned into an
        /// element name by ConvertASCII. The first call stores the keyword itself as the text.
        /// </summary>
        public string getKeyword(string keyword)
        {
            XmlNode node = doc.SelectSingleNode("//Language//Keywords");
            if (node == null)
            {
                node = doc.CreateElement("Keywords");
                doc.SelectSingleNode("//Language").AppendChild(node);
                doc.Save(xmlPath);
            }
            node = node.SelectSingleNode(ConvertASCII(keyword));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(keyword));
                node.InnerText = keyword;
                doc.SelectSingleNode("//Language//Keywords").AppendChild(node);
                doc.Save(xmlPath);
            }
            return node.InnerText;
        }

        public Language(Form form)
        {
            doc = new XmlDocument();
            doc.Load(xmlPath);

            _form = form;
            // Without a form only the document is loaded, so getError, getKeyword and the format
            // properties work, but getValue and the add methods would find formNode still null.
            if (form != null)
                LoadContent();
        }

        private void LoadContent()
        {
            //Load XML Document
            doc = new XmlDocument();
            // The document is loaded again here, replacing the one the constructor loaded.
            doc.Load(xmlPath);

            //Check if form node is exists
            XmlNode node = doc.SelectSingleNode("//Language//Forms");
            if (node == null)
            {
                node = doc.CreateElement("Forms");
                doc.SelectSingleNode("//Language").AppendChild(node);
            }

            currentPath = "//Language//Forms//";
            // The path is absolute, so it is searched from the document root even though it is run
            // on the Forms node.
            node = node.SelectSingleNode(currentPath + ConvertASCII(_form.Name));

            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(_form.Name));
                doc.SelectSingleNode("//Language//Forms").AppendChild(node);
            }

            // currentPath now names this form's node, "//Language//Forms//" followed by the
            // converted form name. Every later lookup and AppendChild target is built from it.
            currentPath = currentPath + ConvertASCII(_form.Name);
            formNode = node;

            //Check if title node is exists for this form
            node = formNode.SelectSingleNode(currentPath + "//Title");
            if (node == null)
            {
                node = doc.CreateElement("Title");
                // The form's design-time caption becomes the initial title entry.
                node.InnerText = _form.Text;
                formNode.AppendChild(node);
            }

            //Check Child Controls and Add New if needed
            checkControls(_form);
            // One save covers the Forms, form, Title and control nodes created above, because the
            // add methods don't save on their own.
            doc.Save(xmlPath);

            if (_form != null)
            {
                _form.ShowInTaskbar = true;
                // KeyPreview lets the form see KeyUp before the focused control does, so Escape
                // closes the form from any field.
                _form.KeyPreview = true;
                _form.KeyUp += new System.Windows.Forms.KeyEventHandler(_form_KeyUp);
                //Help Button
                _form.HelpButton = true;
                _form.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(_form_HelpButtonClicked);
            }
        }

        void _form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The help form receives this form's Name, so the help shown is chosen per form.
            wins.help_form help = new wins.help_form(_form.Name);
            help.Show();
        }

        void _form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _form.Close();
            }
        }

        /// <summary>
        /// Labels, grids, buttons, radio buttons and check boxes are recorded without looking
        /// inside them. Tab pages are recorded and then searched. Any other control, such as a
        /// panel or tab control, is only searched for children. RadioButton and CheckBox do not
        /// derive from Button, so they reach their own branches. ComboBox has no branch here, so
        /// addComboBox must be called directly.
        /// </summary>
        private void checkControls(Control control)
        {
            foreach (Control item in control.Controls)
            {
                if (item is Label)
                {
                    addLabel(item);
                }
                else if (item is DataGridView)
                {
                    addDataGridView(item);
                }
                else if (item is Button)
                {
                    addButton(item);
                }
                else if (item is RadioButton)
                {
                    addRadioButton(item);
                }
                else if (item is CheckBox)
                {
                    addCheckBox(item);
                }
                else if (item is TabPage)
                {
                    addTabPage(item);
                    checkControls(item);
                }
                else
                {
                    checkControls(item);
                }
            }
        }

        /// <summary>
        /// Returns this form's entry for value, creating it with title as its text and saving if it
        /// is absent. The lookup searches all descendants of the form node, so a matching control
        /// entry also counts.
        /// </summary>
        public string getValue(string value, string title)
        {
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(value));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(value));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = title;
                doc.Save(xmlPath);
            }
            return node.InnerText;
        }

        /// <summary>
        /// Works like the two-argument overload but uses value itself as the default text.
        /// </summary>
        public string getValue(string value)
        {
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(value));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(value));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = value;
                doc.Save(xmlPath);
            }
            return node.InnerText;
        }

        private void addButton(Control item)
        {
            Button c = ((Button)item);
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = c.Text;
            }
        }

        private void addLabel(Control item)
        {
            Label c = ((Label)item);
            // Disabled labels are left out of the file.
            if (c.Enabled == false)
                return;
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = c.Text;
            }
        }

        private void addDataGridView(Control item)
        {
            DataGridView c = ((DataGridView)item);
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
            }
            // Each column gets a child of the grid's node holding its header text.
            foreach (DataGridViewColumn column in c.Columns)
            {
                XmlNode columnNode = node.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name) + "//" + column.Name);
                if (columnNode == null)
                {
                    columnNode = doc.CreateElement(ConvertASCII(column.Name));
                    doc.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name)).AppendChild(columnNode);
                    columnNode.InnerText = column.HeaderText;
                }
            }
        }

        private void addRadioButton(Control item)
        {
            RadioButton c = ((RadioButton)item);
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = c.Text;
            }
        }

        private void addCheckBox(Control item)
        {
            CheckBox c = ((CheckBox)item);
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
                node.InnerText = c.Text;
            }
        }

        private void addTabPage(Control item)
        {
            TabPage c = ((TabPage)item);
            // Tab pages are looked up as direct children of the form node and appended there, not
            // under currentPath.
            XmlNode node = formNode.SelectSingleNode(ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                formNode.AppendChild(node);
                node.InnerText = c.Text;
            }
        }

        /// <summary>
        /// Each combo item becomes a child named "_" plus its converted text, and that child's text
        /// is rewritten on every call. A failing item is skipped by the empty catch, so the rest
        /// are still added. The document is not saved here.
        /// </summary>
        public void addComboBox(Control item)
        {
            ComboBox c = ((ComboBox)item);
            XmlNode node = formNode.SelectSingleNode(ConvertASCII(c.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(c.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
            }
            foreach (object o in c.Items)
            {
                try
                {
                    XmlNode comboItem = node.SelectSingleNode("_" + ConvertASCII(Convert.ToString(o)));
                    if (comboItem == null)
                    {
                        comboItem = doc.CreateElement("_" + ConvertASCII(Convert.ToString(o)));
                        node.AppendChild(comboItem);
                    }
                    comboItem.InnerText = Convert.ToString(o);
                }
                catch { }

            }
        }

        /// <summary>
        /// Makes an XML element name from display text. Turkish letters become their ASCII base
        /// letters, and space and the punctuation in the first group become underscores. The nine
        /// entries mapped to an empty string are dropped. EncodeLocalName then escapes whatever is
        /// still not allowed. For example, "Kayıt Ekle (yeni)" becomes "Kayit_Ekle__yeni_".
        /// </summary>
        private static string ConvertASCII(String str)
        {
            string[] from = {"İ","ı","Ğ","ğ","Ü","ü","Ş","ş","ö","Ö","Ç","ç"," ",",",".","'","\"","/",";","&","(",")","+",">","<","{","}","*","=","[","]",":","#","?"};
            string[] to = {"I","i","G","g","U","u","S","s","o","O","C","c",
                           "_","_","_","_","_","_","_","_","_","_","_","_","_",
                           "","","","","","","","",""};
            for (int i = 0; i < from.Length; i++)
            {
                // Replacements run in array order, and the two arrays must stay the same length,
                // paired index for index.
                str = str.Replace(from[i], to[i]);
            }
            return XmlConvert.EncodeLocalName(str);
        }
    }
}
