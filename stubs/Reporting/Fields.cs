// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System.Collections.ObjectModel;

namespace Lanlavik.Reporting.Data.ReportDescription
{
    /// <summary>
    /// Champs d'une itération de la description d'un état.
    /// </summary>
    public class Fields : Collection<Field>
    {
    }
}
