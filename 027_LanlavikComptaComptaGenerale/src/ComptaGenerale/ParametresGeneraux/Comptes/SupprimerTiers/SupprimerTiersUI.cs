using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SupprimerTiers
{
    /// <summary>
    /// UIEntity du choix entre suppression et dissociation du tiers d'un compte
    /// </summary>
    public class SupprimerTiersUI
    {
        /// <summary>
        /// Mode de suppression choisi
        /// </summary>
        public ModeSupprimerOuDissocier ModeSuppression { get; set; }
    }
}
