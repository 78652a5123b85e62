/*
 * Keeps app-wide state: an initialization flag, the selected ditta id, and option dictionaries
 * that never read as null.
 */
using System.Collections.Generic;

namespace App.Garvedor.mysql
{
    public class ApplicationState
    {
        int dittaId = 1;
        Dictionary<string, string> tecnicoOptions = new Dictionary<string, string>();

        public bool InitializationCompleted { get; set; }

        /// <summary>
        /// Zero is mapped to 1 on both write and read, e.g. setting 0 stores 1; other values,
        /// negatives included, pass through.
        /// </summary>
        public int DittaId { get => this.dittaId != 0 ? this.dittaId : 1; set => this.dittaId = value == 0 ? 1 : value; }

        /// <summary>
        /// The same dictionary on every read, so anything added to it is kept.
        /// </summary>
        public Dictionary<string, string> DittaOptions { get; }
            = new Dictionary<string, string>();

        public Dictionary<string, string> TecnicoOptions
        {
            get => tecnicoOptions ?? (tecnicoOptions = new Dictionary<string, string>());
            set => tecnicoOptions = value ?? new Dictionary<string, string>();
        }
    }
}
