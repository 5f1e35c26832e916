using System.Windows.Forms;

namespace Code.controls
{
    /// <summary>
    /// The message box of the SMS window: the text, and fields put in where the caret stands.
    /// </summary>
    public class ExSMSBox : UserControl
    {
        private TextBox _text;

        public ExSMSBox()
        {
            _text = new TextBox();
            _text.Name = "_text";
            _text.Multiline = true;
            _text.ScrollBars = ScrollBars.Vertical;
            _text.MaxLength = 612;
            _text.Dock = DockStyle.Fill;
            Controls.Add(_text);
        }

        public string Value { get { return _text.Text; } set { _text.Text = value; _text.SelectionStart = _text.TextLength; } }

        public void AddTextSelection(string text)
        {
            _text.SelectedText = text;
            _text.Focus();
        }
    }
}
