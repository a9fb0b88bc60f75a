// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System.Runtime.Serialization;

namespace Lanlavik.Reporting.Data
{
    /// <summary>
    /// Contexte de génération d'un état, échangé entre le moteur et le service qui fournit ses
    /// données ; les contextes de l'application en dérivent.
    /// </summary>
    [DataContract]
    public class ReportDataContext
    {
    }
}
