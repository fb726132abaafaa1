/*
 * Holds one tool window's session and saves it as JSON in a file named from the tool code and
 * account. The constructor reads that file when it exists or starts a fresh session. AddLog and
 * AddResultRow add to the log and the grid, and SaveSession writes the results and log back to the
 * same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// Base of a tool window: its session (read back from its JSON file when the window opens), its
    /// browser, the collected results and the log.
    /// </summary>
    public class FrmWithCallBack : UIForm
    {
        protected ListBox LogView = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
        protected DataGridView ResultGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };

        public AppSession Session { get; set; }
        public bool IsDevelopment { get; set; }
        public WebView2DevToolsContext Driver { get; set; }
        public Browser Browser { get; } = new Browser();
        public int ToolId { get; }
        public string ToolCode { get; }
        public string ToolName { get; }
        public string Account { get; }
        public DataResult Result { get; }

        /// <summary>
        /// The path is rebuilt on each use; for example, tool code VR and account demo give
        /// Sessions\VR_demo.json under the program folder.
        /// </summary>
        string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", $"{ToolCode}_{Account}.json");

        public FrmWithCallBack(int toolId, string toolCode, string toolName, string account)
        {
            // These are set before Session is read, since SessionFile builds its path from
            // ToolCode and Account.
            ToolId = toolId;
            ToolCode = toolCode;
            ToolName = toolName;
            Account = account;
            Text = $"{toolName} - {account}";
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(toolCode, toolName, new AppSettings());
            // A session whose Results or Logs is null gets an empty list instead, so AddLog and
            // SaveSession can work on it.
            Result = new DataResult { Datas = Session.Results ?? new List<Lead>() };
            Session.Logs = Session.Logs ?? new List<Log>();
        }

        public void AddLog(string message, string type, bool show)
        {
            var log = new Log(message, type);
            Session.Logs.Add(log);
            // Items.Add returns the new line's index, and making it TopIndex scrolls that line
            // into view; with show false the entry is still kept in the session log.
            if (show) LogView.TopIndex = LogView.Items.Add($"{log.Time:HH:mm:ss} {type} {message}");
        }

        public void AddResultRow(Lead lead, TabResult tab)
        {
            var names = new[] { "Name", "Phone", "Email", "Photo", "City", "Address", "State" };
            var widths = new[] { tab.Name, tab.Phone, tab.Email, tab.Photo, tab.City, tab.Address, tab.State };
            for (int i = 0; i < names.Length; i++)
            {
                // Columns are created on the first row added to an empty grid; later rows only
                // reapply the widths from tab.
                if (ResultGrid.Columns.Count <= i) ResultGrid.Columns.Add(names[i], names[i]);
                ResultGrid.Columns[i].Width = widths[i];
            }
            ResultGrid.Rows.Add(lead.Name, lead.Phone, lead.Email, lead.Photo, lead.City, lead.Address, lead.State);
        }

        /// <summary>Writes the session, with the results and the log, to its JSON file; showLog logs where.</summary>
        public void SaveSession(bool showLog)
        {
            Session.SetData(Result.Datas, Session.Logs);
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showLog) AddLog("Session saved to " + SessionFile, "Info", true);
        }
    }
}
