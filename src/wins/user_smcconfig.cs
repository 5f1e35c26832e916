namespace wins
{
    using System.Windows.Forms;

    public class user_smcconfig : Form
    {
        public user_smcconfig()
        {
            base.Name = "user_smcconfig";
            this.Text = "user_smcconfig";
        }
    }
}
