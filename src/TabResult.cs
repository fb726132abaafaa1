namespace Obsalin
{
    /// <summary>Column widths of the results grid, in pixels.</summary>
    public class TabResult
    {
        public int Name { get; set; }
        public int Phone { get; set; }
        public int Email { get; set; }
        public int Photo { get; set; }
        public int City { get; set; }
        public int Address { get; set; }
        public int State { get; set; }
    }
}
