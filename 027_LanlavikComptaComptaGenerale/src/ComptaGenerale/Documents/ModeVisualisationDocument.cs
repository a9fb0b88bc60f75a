using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    /// <summary>
    /// Mode de visualisation demandé.
    /// </summary>
    public enum ModeVisualisationDocument
    {
        /// <summary>
        /// Autonome = 0 is the mode held by an unset value.
        /// </summary>
        Autonome = 0,
        Dependant = 1,
        AffichageDuScan,
        AffichageListe
    }

}
