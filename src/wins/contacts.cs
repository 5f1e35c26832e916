namespace wins
{
    using System.Windows.Forms;

    public class contacts : Form
    {
        public contacts()
        {
            base.Name = "contacts";
            this.Text = "contacts";
        }
    }
}
