namespace wins
{
    using System.Windows.Forms;

    public class contacts_outlook : Form
    {
        public contacts_outlook()
        {
            base.Name = "contacts_outlook";
            this.Text = "contacts_outlook";
        }
    }
}
