/*
 * Holds four float margins for a report page, one per side; each starts at 0 and nothing here
 * checks or converts them.
 */
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Reports
{
    public class PageMargins
    {
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
    }
}
