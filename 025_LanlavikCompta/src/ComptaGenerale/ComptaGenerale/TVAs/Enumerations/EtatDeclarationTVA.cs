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
        Cloturee = 3,

        /// <summary>
        /// Déclaration validée
        /// </summary>
        [EnumValueDescription("Validee", 4)]
        Validee = 4,

        /// <summary>
        /// Déclaration contrôlée
        /// </summary>
        [EnumValueDescription("Controlee", 5)]
        Controlee = 5,

        /// <summary>
        /// Déclaration provisoire
        /// </summary>
        [EnumValueDescription("Provisoire", 6)]
        Provisoire = 6,

        /// <summary>
        /// Déclaration d'acompte
        /// </summary>
        [EnumValueDescription("Acompte", 7)]
        Acompte = 7,

        /// <summary>
        /// Acompte validé
        /// </summary>
        [EnumValueDescription("AccompteValide", 8)]
        AccompteValide = 8,

        /// <summary>
        /// Déclaration générée
        /// </summary>
        [EnumValueDescription("Genere", 9)]
        Genere = 9,

        /// <summary>
        /// Déclaration éditée
        /// </summary>
        [EnumValueDescription("Editee", 10)]
        Editee = 10,

        /// <summary>
        /// Déclaration à modifier
        /// </summary>
        [EnumValueDescription("AModifier", 11)]
        AModifier = 11,

        /// <summary>
        /// Déclaration clôturée avec une déclaration saisie
        /// </summary>
        [EnumValueDescription("ClotureeAvecDeclarationSaisie", 12)]
        ClotureeAvecDeclarationSaisie = 12,

        /// <summary>
        /// Déclaration archivée
        /// </summary>
        [EnumValueDescription("Archivee", 13)]
        Archivee = 13,

        /// <summary>
        /// Déclaration supprimée
        /// </summary>
        [EnumValueDescription("Supprimee", 14)]
        Supprimee = 14,

        /// <summary>
        /// Déclaration close (autre nom de la déclaration clôturée)
        /// </summary>
        Close = Cloturee
    }
}
