/*
 * A user control for choosing how SMS are sent: either all at once or in parts, where sending in
 * parts adds two lists for batch size and a minute interval. The constructor fills both lists and
 * selects their first entries. The SendType property reads and writes the whole choice as one
 * object. The detail lists are shown only while the second send type is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Code;
namespace Outlook2010.code.controls
{
    public partial class ExSendType: UserControl
    {
        /// <summary>
        /// Selecting index 0 last raises SelectedIndexChanged, which keeps the detail panel hidden.
        /// The labels use a dot as thousands separator, while the values are the plain numbers.
        /// </summary>
        public ExSendType()
        {
            InitializeComponent();
            _smsPerPacket.Items.Add(new ListItem("1.000", "1000"));
            _smsPerPacket.Items.Add(new ListItem("5.000", "5000"));
            _smsPerPacket.Items.Add(new ListItem("10.000", "10000"));
            _smsPerPacket.Items.Add(new ListItem("20.000", "20000"));
            _smsPerPacket.Items.Add(new ListItem("30.000", "30000"));
            _smsPerPacket.SelectedIndex = 0;

            _packetPerMin.Items.Add(new ListItem("5 DK", "5"));
            _packetPerMin.Items.Add(new ListItem("10 DK", "10"));
            _packetPerMin.Items.Add(new ListItem("20 DK", "20"));
            _packetPerMin.Items.Add(new ListItem("30 DK", "30"));
            _packetPerMin.Items.Add(new ListItem("60 DK", "60"));
            _packetPerMin.SelectedIndex = 0;
            _sendType.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns a new object on each read. With the defaults it has Type 0, SMS-per-packet value
        /// "1000" and interval value "5".
        /// </summary>
        public  SendType SendType {
            get {
                SendType type = new SendType();
                type.Type = _sendType.SelectedIndex;
                type.PacketPerMin = (ListItem)_packetPerMin.SelectedItem;
                type.SMSPerPacket = (ListItem)_smsPerPacket.SelectedItem;
                type.SelectedPacketPermin = ((ListItem)_packetPerMin.SelectedItem).Value;
                type.SelectedSMSPacketPer = ((ListItem)_smsPerPacket.SelectedItem).Value;
                return type;
            }
            // An out-of-range Type leaves the current send type unchanged, and a list value that
            // matches no entry keeps that list's current selection.
            set {
                if (value.Type >= 0 && value.Type < this._sendType.Items.Count)
                {
                    this._sendType.SelectedIndex = value.Type;
                }
                foreach (var item in this._smsPerPacket.Items)
                {
                    if(((ListItem)item).Value==value.SelectedSMSPacketPer){
                        this._smsPerPacket.SelectedItem = item;
                        break;
                    }
                }
                foreach (var item in this._packetPerMin.Items)
                {
                    if (((ListItem)item).Value == value.SelectedPacketPermin)
                    {
                        this._packetPerMin.SelectedItem = item;
                    }
                }
            }
        }
        /// <summary>
        /// Index 1 is the second entry, "Parçalayarak Gönder"; any other index hides the detail
        /// lists.
        /// </summary>
        private void _sendType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._sendType.SelectedIndex == 1)
            {
                this._sendTypeDetail.Visible = true;
            }
            else
            {
                this._sendTypeDetail.Visible = false;
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
