namespace wins
{
    using System.Windows.Forms;

    public class blacklist : Form
    {
        public blacklist()
        {
            base.Name = "blacklist";
            this.Text = "blacklist";
        }
    }
}
