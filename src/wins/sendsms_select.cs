namespace wins
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Code;

    public class sendsms_select : Form
    {
        public List<ListItem> addedList;
        public sendsms_select(List<ListItem> list)
        {
            addedList = list;
            base.Name = "sendsms_select";
            this.Text = "sendsms_select";
        }
    }
}
