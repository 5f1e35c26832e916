/*
 * Holds a send-mode choice: an integer type, optional ListItem choices for messages per packet and
 * packets per minute, and the selected values as strings. The selected values start at "1000" and
 * "5" until set.
 */
namespace Code
{
    public class SendType
    {
        private int _type;
        private ListItem _smsPerPacket = null;
        private ListItem _packetPerMin = null;
        private string _selectedSMSPacketPer = "1000";
        private string _selectedPacketPerMin = "5";

        public int Type { get { return _type; } set { _type = value; } }
        public ListItem SMSPerPacket { get { return _smsPerPacket; } set { _smsPerPacket = value; } }
        public ListItem PacketPerMin { get { return _packetPerMin; } set { _packetPerMin = value; } }
        public string SelectedSMSPacketPer { get { return _selectedSMSPacketPer; } set { _selectedSMSPacketPer = value; } }
        public string SelectedPacketPermin { get { return _selectedPacketPerMin; } set { _selectedPacketPerMin = value; } }

    }
}
