using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bq;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string br;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bt;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bu;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bv;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ca;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cb;

        public string PhoneFormat { get => bp; set => bp = value; }
        public string FilterPhoneInitial { get => bq; set => bq = value; }
        public string Username { get => br; set => br = value; }
        public string Password { get => bs; set => bs = value; }
        public bool IsSaveOnlyHasPhone { get => bt; set => bt = value; }
        public int IntervalListMin { get => bu; set => bu = value; }
        public int IntervalListMax { get => bv; set => bv = value; }
        public int IntervalNextPageMin { get => bw; set => bw = value; }
        public int IntervalNextPageMax { get => bx; set => bx = value; }
        public int IntervalDetailMin { get => bz; set => bz = value; }
        public int IntervalDetailMax { get => ca; set => ca = value; }
        public string FilterUrls { get => cb; set => cb = value; }

        public AppSettings()
        {
            PhoneFormat = global::Module1.Decode("ঀবডব\u09B4াতব৭\u09E5০৻৽\u09E4", 1198655949);
            FilterPhoneInitial = global::Module1.Decode("鿣", 2063572946);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = global::Module1.Decode("", 272295973);
        }
    }
}
