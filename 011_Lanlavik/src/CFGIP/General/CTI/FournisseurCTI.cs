using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.CTI
{
    /// <summary>
    /// Enumération pour les fournisseurs CTI
    /// Il faut vérifier si ajout ou suppression de valeurs impacte ou non le fonctionnement de l'application
    /// </summary>
    [EnumDescription("CFGIP.General.CTI.FournisseurCTI")]
    public enum FournisseurCTI
    {
        /// <summary>
        /// Aucun fournisseur
        /// </summary>
        [EnumValueDescription("Aucun", "Aucun")]
        Aucun = 0,

        /// <summary>
        /// Fournisseur standard
        /// </summary>
        [EnumValueDescription("Standard", "Standard")]
        Standard = 1,
    }
}
