namespace wins
{
    using System.Windows.Forms;

    public class group : Form
    {
        public group()
        {
            base.Name = "group";
            this.Text = "group";
        }
    }
}
