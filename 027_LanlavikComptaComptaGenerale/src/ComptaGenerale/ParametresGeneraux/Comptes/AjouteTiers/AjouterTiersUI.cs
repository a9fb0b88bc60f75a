using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.AjouteTiers
{
    /// <summary>
    /// UIEntity du choix entre création et association d'un tiers au compte
    /// </summary>
    public class AjouterTiersUI
    {
        /// <summary>
        /// Mode d'ajout du tiers choisi
        /// </summary>
        public ModeCreationOuAssociation ModeAjoutTiers { get; set; }
    }
}
