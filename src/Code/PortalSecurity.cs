using System;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Text;

namespace Code
{
    /// <summary>
    /// Checks that the add-in leans on before it calls out or stores what a user typed.
    /// </summary>
    public class PortalSecurity
    {
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Keeps the digits of a phone number and returns its last <paramref name="length"/> of them,
        /// so "0 (532) 123 45 67" and "+90 532 123 45 67" both give "5321234567". A number with fewer
        /// digits, or none, gives "".
        /// </summary>
        public static string parseGSM(string gsm, int length)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in gsm ?? "")
            {
                if (c >= '0' && c <= '9') digits.Append(c);
            }
            if (digits.Length < length) return "";
            return digits.ToString(digits.Length - length, length);
        }

        /// <summary>
        /// Reads a date written in the given format; text that does not fit gives DateTime.MinValue.
        /// </summary>
        public static DateTime TryParse(string date, string format)
        {
            DateTime result;
            DateTime.TryParseExact(date, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            return result;
        }
    }
}
