// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Data.NativeReport
{
    /// <summary>
    /// Nom d'une itération et son nom réservé.
    /// </summary>
    public class IterationNames
    {
        public string IterationName { get; set; }

        public string ReservedName { get; set; }
    }
}
