/*
 * Plain data holder with no logic or checks: every member is a settable auto-property, so text
 * fields start null and Progres starts at 0.
 */
namespace Obsalin
{
    /// <summary>One collected entry. Progres counts its steps after collection (2 and up: done).</summary>
    public class Lead
    {
        public string ExtId { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public string Photo { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// A new Lead starts at 0, which the summary's rule counts as not done.
        /// </summary>
        public int Progres { get; set; }
    }
}
