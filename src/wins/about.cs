namespace wins
{
    using System.Windows.Forms;

    public class about : Form
    {
        public about()
        {
            base.Name = "about";
            this.Text = "about";
        }
    }
}
