using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Permet d'indiquer l'élément à focuser
    /// </summary>
    public enum ElementAFocuser
    { 
        /// <summary>
        /// Type d'entreprise
        /// </summary>
        TypeEntreprise = 0,

        /// <summary>
        /// Titre
        /// </summary>
        Titre = 1,

        /// <summary>
        /// Type de partenaire
        /// </summary>
        TypePartenaire = 2,

        /// <summary>
        /// Nom
        /// </summary>
        Nom = 3,
    }
}
