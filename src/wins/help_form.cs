namespace wins
{
    using System.Windows.Forms;

    public class help_form : Form
    {
        public help_form(string formName)
        {
            base.Name = "help_form";
            this.Text = "help_form";
        }
    }
}
