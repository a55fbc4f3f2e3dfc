using System.Diagnostics;

namespace Obsalin
{
    public class StarpropertyUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ce;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cf;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cg;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StarpropertyUserImages[] ch;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ci;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cj;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ck;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object cm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool co;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StarpropertyShowroomAddress cq;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cr;

        public string about { get => cd; set => cd = value; }
        public bool anonymous { get => ce; set => ce = value; }
        public bool has_phone { get => cf; set => cf = value; }
        public int id { get => cg; set => cg = value; }
        public StarpropertyUserImages[] images { get => ch; set => ch = value; }
        public bool is_banned { get => ci; set => ci = value; }
        public bool is_business { get => cj; set => cj = value; }
        public bool is_phone_visible { get => ck; set => ck = value; }
        public string lang { get => cl; set => cl = value; }
        public object locations { get => cm; set => cm = value; }
        public string name { get => cn; set => cn = value; }
        public bool name_provided { get => co; set => co = value; }
        public string phone { get => cp; set => cp = value; }
        public StarpropertyShowroomAddress showroom_address { get => cq; set => cq = value; }
        public string verification_status { get => cr; set => cr = value; }
    }
}
