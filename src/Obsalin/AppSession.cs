/*
 * Holds the mutable state of one run as plain get/set properties with no validation, so any caller
 * can replace a list or counter at any time. The constructor gives every value a starting default,
 * so only the code, name and settings passed in can begin as null. SetData swaps in new result and
 * log lists together and stamps the time. LastUpdate is otherwise set only at construction. The ID
 * lists and counters are never touched after construction, so callers must keep them consistent
 * with the lists they hold.
 */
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
        private string _code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lastProcess;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _searchKeyword;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _category;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _targetLimit;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isDebug;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isLoadImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _page;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _scrollKe;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isProcessing;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isStopScroll;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AppSettings _cfg;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<LeadTarget> _targets;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Lead> _results;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Log> _logs;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> _listIds;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> _listIdsStr;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlInsert;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlUpdate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _jmlIgnored;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _lastUpdate;
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public string LastProcess { get => _lastProcess; set => _lastProcess = value; }
        public string SearchKeyword { get => _searchKeyword; set => _searchKeyword = value; }
        public string Category { get => _category; set => _category = value; }
        /// <summary>
        /// Starts at 10 in the constructor, and nothing here enforces a range, so zero or negative
        /// values are stored as given.
        /// </summary>
        public int TargetLimit { get => _targetLimit; set => _targetLimit = value; }
        public bool IsDebug { get => _isDebug; set => _isDebug = value; }
        public bool IsLoadImage { get => _isLoadImage; set => _isLoadImage = value; }
        /// <summary>
        /// Page and ScrollKe both start at 1, so they count from one rather than zero.
        /// </summary>
        public int Page { get => _page; set => _page = value; }
        public int ScrollKe { get => _scrollKe; set => _scrollKe = value; }
        /// <summary>
        /// IsProcessing and IsStopScroll are plain flags with no locking, so nothing here orders
        /// reads and writes made from different threads.
        /// </summary>
        public bool IsProcessing { get => _isProcessing; set => _isProcessing = value; }
        public bool IsStopScroll { get => _isStopScroll; set => _isStopScroll = value; }
        public AppSettings Cfg { get => _cfg; set => _cfg = value; }
        public List<LeadTarget> Targets { get => _targets; set => _targets = value; }
        public List<Lead> Results { get => _results; set => _results = value; }
        public List<Log> Logs { get => _logs; set => _logs = value; }
        /// <summary>
        /// ListIds and ListIdsStr start empty and are separate lists, and nothing here keeps them
        /// in step with each other or with Results.
        /// </summary>
        public List<string> ListIds { get => _listIds; set => _listIds = value; }
        public List<string> ListIdsStr { get => _listIdsStr; set => _listIdsStr = value; }
        /// <summary>
        /// JmlInsert, JmlUpdate and JmlIgnored start at zero, and SetData leaves them unchanged, so
        /// a caller that replaces Results must adjust these counts itself.
        /// </summary>
        public int JmlInsert { get => _jmlInsert; set => _jmlInsert = value; }
        public int JmlUpdate { get => _jmlUpdate; set => _jmlUpdate = value; }
        public int JmlIgnored { get => _jmlIgnored; set => _jmlIgnored = value; }
        /// <summary>
        /// Always set from DateTime.UtcNow, both in the constructor and in SetData, so compare it
        /// with UTC times, not local ones.
        /// </summary>
        public DateTime LastUpdate { get => _lastUpdate; set => _lastUpdate = value; }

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
