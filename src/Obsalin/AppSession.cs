/*
 * Holds the mutable state of one run as plain get/set properties with no validation, so any caller
 * can replace a list or counter at any time. The constructor gives every value a starting default,
 * so only the code, name and settings passed in can begin as null. SetData swaps in new result and
 * log lists together and stamps the time. LastUpdate is otherwise set only at construction. The ID
 * lists and counters are never touched after construction, so callers must keep them consistent
 * with the lists they hold.
 */
using Obsalin;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Menyimpan state dan data selama scraping berlangsung
    /// </summary>
    public class AppSession
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string at;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string au;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string av;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string aw;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string ax;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int ay;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool az;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool ba;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bb;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool bd;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool be;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AppSettings bf;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<LeadTarget> bg;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Lead> bh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Log> bi;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> bj;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> bk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bl;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bm;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime bo;
        public string Code { get => at; set => at = value; }
        public string Name { get => au; set => au = value; }
        public string LastProcess { get => av; set => av = value; }
        public string SearchKeyword { get => aw; set => aw = value; }
        public string Category { get => ax; set => ax = value; }
        /// <summary>
        /// Starts at 10 in the constructor, and nothing here enforces a range, so zero or negative
        /// values are stored as given.
        /// </summary>
        public int TargetLimit { get => ay; set => ay = value; }
        public bool IsDebug { get => az; set => az = value; }
        public bool IsLoadImage { get => ba; set => ba = value; }
        /// <summary>
        /// Page and ScrollKe both start at 1, so they count from one rather than zero.
        /// </summary>
        public int Page { get => bb; set => bb = value; }
        public int ScrollKe { get => bc; set => bc = value; }
        /// <summary>
        /// IsProcessing and IsStopScroll are plain flags with no locking, so nothing here orders
        /// reads and writes made from different threads.
        /// </summary>
        public bool IsProcessing { get => bd; set => bd = value; }
        public bool IsStopScroll { get => be; set => be = value; }
        public AppSettings Cfg { get => bf; set => bf = value; }
        public List<LeadTarget> Targets { get => bg; set => bg = value; }
        public List<Lead> Results { get => bh; set => bh = value; }
        public List<Log> Logs { get => bi; set => bi = value; }
        /// <summary>
        /// ListIds and ListIdsStr start empty and are separate lists, and nothing here keeps them
        /// in step with each other or with Results.
        /// </summary>
        public List<string> ListIds { get => bj; set => bj = value; }
        public List<string> ListIdsStr { get => bk; set => bk = value; }
        /// <summary>
        /// JmlInsert, JmlUpdate and JmlIgnored start at zero, and SetData leaves them unchanged, so
        /// a caller that replaces Results must adjust these counts itself.
        /// </summary>
        public int JmlInsert { get => bl; set => bl = value; }
        public int JmlUpdate { get => bm; set => bm = value; }
        public int JmlIgnored { get => bn; set => bn = value; }
        /// <summary>
        /// Always set from DateTime.UtcNow, both in the constructor and in SetData, so compare it
        /// with UTC times, not local ones.
        /// </summary>
        public DateTime LastUpdate { get => bo; set => bo = value; }

        /// <summary>
        /// Every list is created empty here, so code that reads Targets, Results or Logs before
        /// SetData runs gets empty lists, not null.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the given lists as they are, with no null checks, so passing null leaves Results
        /// or Logs null for later readers. Both lists are assigned before the timestamp, so
        /// LastUpdate marks the moment of the swap.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
