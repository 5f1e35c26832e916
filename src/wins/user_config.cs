namespace wins
{
    using System.Windows.Forms;
    using Code;

    public class user_config : Form
    {
        public user_config(SMSUserInfo userInfo)
        {
            base.Name = "user_config";
            this.Text = "user_config";
        }
    }
}
