using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Catégories de tiers
    /// </summary>
    [EnumDescription("CFGIP.General.Tiers.EnumRoleTiers")]
    public enum EnumRoleTiers
    {
        /// <summary>
        /// Tous les tiers
        /// </summary>
        [EnumValueDescription("Tous", "0")]
        Tous = 0,

        /// <summary>
        /// Tiers de la catégorie client
        /// </summary>
        [EnumValueDescription("Client", "1")]
        Client = 1,

        /// <summary>
        /// Tiers de la catégorie coopérateur
        /// </summary>
        [EnumValueDescription("Cooperateur", "2")]
        Cooperateur = 2,

        /// <summary>
        /// Tiers de la catégorie fournisseur
        /// </summary>
        [EnumValueDescription("Fournisseur", "3")]
        Fournisseur = 3,

        /// <summary>
        /// Tiers de la catégorie partenaire
        /// </summary>
        [EnumValueDescription("Partenaire", "4")]
        Partenaire = 4,

        /// <summary>
        /// Tiers de la catégorie salarié
        /// </summary>
        [EnumValueDescription("Salarie", "5")]
        Salarie = 5,

        /// <summary>
        /// Aucun rôle
        /// </summary>
        [EnumValueDescription("AucunRole", "6")]
        AucunRole = 6,

        /// <summary>
        /// Autre rôle
        /// </summary>
        [EnumValueDescription("Autre", "7")]
        Autre = 7,

        /// <summary>
        /// Rôle par défaut : même valeur que Tous
        /// </summary>
        Defaut = Tous
    }
}
