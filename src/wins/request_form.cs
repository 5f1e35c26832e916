namespace wins
{
    using System.Windows.Forms;

    public class request_form : Form
    {
        public request_form()
        {
            base.Name = "request_form";
            this.Text = "request_form";
        }
    }
}
