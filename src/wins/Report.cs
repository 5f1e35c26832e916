namespace wins
{
    using System.Windows.Forms;

    public class Report : Form
    {
        public Report()
        {
            base.Name = "Report";
            this.Text = "Report";
        }
    }
}
