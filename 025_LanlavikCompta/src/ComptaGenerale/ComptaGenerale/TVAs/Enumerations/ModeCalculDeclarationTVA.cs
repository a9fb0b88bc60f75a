using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur des modes de calcul des déclarations de TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.ModeCalculDeclTVA")]
    public enum ModeCalculDeclarationTVA
    {
        /// <summary>
        /// Mode de calcul Delta
        /// </summary>
        [EnumValueDescription("Delta", 1)]
        Delta = 1,

        /// <summary>
        ///Mode de calcul périodique (avec les TVA des périodes précédentes s'il y a lieu)
        /// </summary>
        [EnumValueDescription("Periodique", 2)]
        Periodique = 2,

        /// <summary>
        /// Mode de calcul Congé
        /// </summary>
        [EnumValueDescription("Conges", 3)]
        Conges = 3,

        /// <summary>
        /// Mode de calcul Envoi CESSION
        /// </summary>
        [EnumValueDescription("EnvoiCerfa", 4)]
        EnvoiCerfa = 4,

        /// <summary>
        /// Mode de calcul Manuelle
        /// </summary>
        [EnumValueDescription("Manuel", 5)]
        Manuel = 5
    }
}
