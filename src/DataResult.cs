using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>The entries a tool window has collected.</summary>
    public class DataResult
    {
        public List<Lead> Datas { get; set; } = new List<Lead>();

        public void AddData(Lead lead)
        {
            Datas.Add(lead);
        }
    }
}
