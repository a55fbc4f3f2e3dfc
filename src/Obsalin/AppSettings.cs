/*
 * Holds the program's editable options in one mutable object: a phone format, a phone-prefix
 * filter, login credentials, a flag to keep only records that have a phone, three minimum/maximum
 * interval pairs and a URL filter. The constructor gives every field a default, so a new instance
 * can be used before any settings are loaded. Each public property reads and writes its own
 * private backing field with no validation, so values from any source are stored exactly as given.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// Each backing field is hidden from debugger variable windows, so inspect the values
        /// through the matching public property instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSaveOnlyHasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterUrls;

        public string PhoneFormat { get => _phoneFormat; set => _phoneFormat = value; }
        public string FilterPhoneInitial { get => _filterPhoneInitial; set => _filterPhoneInitial = value; }
        public string Username { get => _username; set => _username = value; }
        public string Password { get => _password; set => _password = value; }
        public bool IsSaveOnlyHasPhone { get => _isSaveOnlyHasPhone; set => _isSaveOnlyHasPhone = value; }
        /// <summary>
        /// The intervals come in three Min/Max pairs. Nothing here checks that Min is not greater
        /// than Max, so whoever sets them must keep that order.
        /// </summary>
        public int IntervalListMin { get => _intervalListMin; set => _intervalListMin = value; }
        public int IntervalListMax { get => _intervalListMax; set => _intervalListMax = value; }
        public int IntervalNextPageMin { get => _intervalNextPageMin; set => _intervalNextPageMin = value; }
        public int IntervalNextPageMax { get => _intervalNextPageMax; set => _intervalNextPageMax = value; }
        public int IntervalDetailMin { get => _intervalDetailMin; set => _intervalDetailMin = value; }
        public int IntervalDetailMax { get => _intervalDetailMax; set => _intervalDetailMax = value; }
        public string FilterUrls { get => _filterUrls; set => _filterUrls = value; }

        public AppSettings()
        {
            // The phone format and both filter strings come from Module1.Decode, called with a
            // literal and a numeric argument, rather than from plain literals. To change a
            // default, change the arguments of that call.
            PhoneFormat = Module1.Decode("ঀবডব\u09B4াতব৭\u09E5০৻৽\u09E4", 1198655949);
            FilterPhoneInitial = Module1.Decode("鿣", 2063572946);
            // Credentials start empty and the only-with-phone flag starts off, so by default a
            // record is kept whether or not it has a phone.
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            // Every interval pair defaults to a lower bound of 1 and an upper bound of 5.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.Decode("", 272295973);
        }
    }
}
