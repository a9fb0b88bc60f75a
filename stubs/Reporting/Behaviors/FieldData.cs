// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.Data.ReportDescription;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Valeur d'un champ demandée par le moteur.
    /// </summary>
    public class FieldData
    {
        public FieldData(Field field)
        {
            Field = field;
        }

        public Field Field { get; private set; }

        public object Value { get; set; }
    }
}
