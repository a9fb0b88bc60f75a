// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Data
{
    /// <summary>
    /// Type du contenu d'une itération d'état (IdentiteIteration.TypeRequetage). Le code ne nomme
    /// aucune de ses valeurs.
    /// </summary>
    public enum TypeContenuIteration
    {
    }
}
