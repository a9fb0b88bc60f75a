// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Designing.Behaviors
{
    /// <summary>
    /// Interface de conception proposée à l'utilisateur.
    /// </summary>
    public class DesignerInterfaceSettings
    {
        /// <summary>
        /// Indique si le choix d'un champ part de l'itération courante.
        /// </summary>
        public bool PrefillCurrentIterationOnChooseField { get; set; }
    }
}
