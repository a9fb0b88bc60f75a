// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System.Collections.ObjectModel;

namespace Lanlavik.Reporting.Data.ReportDescription
{
    /// <summary>
    /// Itération (bloc répété) de la description d'un état, avec ses champs.
    /// </summary>
    public class Iteration
    {
        public Iteration()
        {
            Fields = new Collection<Field>();
        }

        public string Name { get; set; }

        public Iteration ParentIteration { get; set; }

        public Collection<Field> Fields { get; private set; }
    }
}
