using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur Etat d'une Déclaration de TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatDeclTVA")]
    public enum EtatDeclarationTVA
    {
        /// <summary>
        /// Déclaration Ouverte
        /// </summary>
        [EnumValueDescription("Ouverte", 1)]
        Ouverte = 1,
        /// <summary>
        /// Déclaration Calculée
        /// </summary>
        [EnumValueDescription("Calculee", 2)]
        Calculee = 2,
        /// <summary>
        /// Déclaration Cloturée
        /// </summary>
        [EnumValueDescription("Cloturee", 3)]
        Cloturee = 3
    }
}
