using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération qui traduit les types de visa disponibles dans les entrées de feuille de travail visa
    /// </summary>
    [EnumDescription("ReferenceResources.TypeVisa")]
    public enum TypeVisa
    {
        /// <summary>
        /// Visa2
        /// </summary>
        [EnumValueDescription("Visa2", 0)]
        Visa2 = 0,

        /// <summary>
        /// VisaClient
        /// </summary>
        [EnumValueDescription("VisaClient", 1)]
        VisaClient = 1,

        /// <summary>
        /// Visa1
        /// </summary>
        [EnumValueDescription("Visa1", 2)]
        Visa1 = 2,

        /// <summary>
        /// VisaSuperviseur
        /// </summary>
        [EnumValueDescription("VisaSuperviseur", 3)]
        VisaSuperviseur = 3,

        /// <summary>
        /// Visa de la définition du compte
        /// </summary>
        [EnumValueDescription("DefinitionCompte", 4)]
        DefinitionCompte,

        /// <summary>
        /// Visa de la modification du compte
        /// </summary>
        [EnumValueDescription("ModifCompte", 5)]
        ModifCompte,

        /// <summary>
        /// Visa de la société donneuse d'ordre
        /// </summary>
        [EnumValueDescription("SociétéADonneur", 6)]
        SociétéADonneur,

        /// <summary>
        /// Visa archivé de la société donneuse d'ordre
        /// </summary>
        [EnumValueDescription("SociétéADonneurArchivé", 7)]
        SociétéADonneurArchivé,

        /// <summary>
        /// Visa de la société receveuse
        /// </summary>
        [EnumValueDescription("SociétéAReceveur", 8)]
        SociétéAReceveur,

        /// <summary>
        /// Visa imposé sur la branche
        /// </summary>
        [EnumValueDescription("VisaImpose", 9)]
        VisaImpose
    }
}
