/*
 * Holds the texts shown in the tool windows as one shared settings instance. Scrape and
 * ScrapeResultsAsync write these texts into log entries and the completion dialog.
 */
namespace Obsalin
{
    /// <summary>The texts the windows show.</summary>
    public class CT : BaseConfig<CT>
    {
        public string GetDetail { get; set; } = "Get detail";
        public string DuplicateData { get; set; } = "Duplicate data";
        /// <summary>
        /// Scrape replaces the word JsObsalin in this text with the tool's name before it logs the
        /// message and shows it in the success dialog.
        /// </summary>
        public string Completed { get; set; } = "JsObsalin has completed the process.";
        /// <summary>
        /// ScrapeResultsAsync logs this text when no next page can be opened or when the target
        /// limit has been reached.
        /// </summary>
        public string LimitResults { get; set; } = "Limit of results reached";
        public string Stop { get; set; } = "Stop";
        public string Start { get; set; } = "Start";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only entries that have a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (separated by |)";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "Phone initials are replaced by the phone format.";
    }
}
