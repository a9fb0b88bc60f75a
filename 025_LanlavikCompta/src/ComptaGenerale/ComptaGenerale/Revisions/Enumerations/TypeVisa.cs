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
        ModifCompte
    }
}
