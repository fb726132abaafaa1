using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Obsalin
{
    /// <summary>
    /// Plain mutable state for one session. Properties pass straight through to their fields with
    /// no validation or change notification, so the rules are kept only by the code that sets them.
    /// </summary>
    public class AppSession
    {
        #region Additional Properties
        /// <summary>
        /// Hides the backing fields in the debugger so only the matching properties are listed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LastProcess;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SearchKeyword;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Category;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TargetLimit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDebug;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsLoadImage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Page;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ScrollKe;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsProcessing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsStopScroll;        

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings _Cfg;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> _Targets;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> _Results;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> _Logs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _ListIds;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _ListIdsStr;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _JmlInsert;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _JmlUpdate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _JmlIgnored;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _LastUpdate;
        #endregion

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        public string LastProcess
        {
            get { return _LastProcess; }
            set { _LastProcess = value; }
        }

        public string SearchKeyword
        {
            get { return _SearchKeyword; }
            set { _SearchKeyword = value; }
        }

        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        public int TargetLimit
        {
            get { return _TargetLimit; }
            set { _TargetLimit = value; }
        }

        public bool IsDebug
        {
            get { return _IsDebug; }
            set { _IsDebug = value; }
        }

        public bool IsLoadImage
        {
            get { return _IsLoadImage; }
            set { _IsLoadImage = value; }
        }

        public int Page
        {
            get { return _Page; }
            set { _Page = value; }
        }        

        public int ScrollKe
        {
            get { return _ScrollKe; }
            set { _ScrollKe = value; }
        }

        public bool IsProcessing
        {
            get { return _IsProcessing; }
            set { _IsProcessing = value; }
        }

        public bool IsStopScroll
        {
            get { return _IsStopScroll; }
            set { _IsStopScroll = value; }
        }

        public AppSettings Cfg
        {
            get { return _Cfg; }
            set { _Cfg = value; }
        }

        public List<LeadTarget> Targets
        {
            get { return _Targets; }
            set { _Targets = value; }
        }

        public List<Lead> Results
        {
            get { return _Results; }
            set { _Results = value; }
        }

        public List<Log> Logs
        {
            get { return _Logs; }
            set { _Logs = value; }
        }

        public List<string> ListIds
        {
            get { return _ListIds; }
            set { _ListIds = value; }
        }

        public List<string> ListIdsStr
        {
            get { return _ListIdsStr; }
            set { _ListIdsStr = value; }
        }

        /// <summary>
        /// JmlInsert, JmlUpdate and JmlIgnored start at 0 and are never changed here; SetData
        /// leaves them alone.
        /// </summary>
        public int JmlInsert
        {
            get { return _JmlInsert; }
            set { _JmlInsert = value; }
        }

        public int JmlUpdate
        {
            get { return _JmlUpdate; }
            set { _JmlUpdate = value; }
        }

        public int JmlIgnored
        {
            get { return _JmlIgnored; }
            set { _JmlIgnored = value; }
        }

        public DateTime LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }


        /// <summary>
        /// Every list starts empty rather than null, so callers can add without checking. cfg is
        /// kept as passed, with no null check.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // Default cap of 10 targets until the caller sets another value.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe both start at 1, so they count from one, not zero.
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
            // Stamped in UTC, like SetData, so convert to local time before showing it.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Swaps in the given lists by reference, so later changes the caller makes to them show up
        /// here; null is stored as is. Targets, the id lists and the counters keep their values,
        /// and only LastUpdate is refreshed.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
