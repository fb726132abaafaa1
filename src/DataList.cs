namespace Obsalin
{
    /// <summary>The name and address of one entry as read from a list page.</summary>
    public class DataList
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
