using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Liste des variables du dico DVISA à récupérer en retour du service FERTILAB.
    /// </summary>
    public enum EnumVariableDicoDvisa
    {
        /// <summary>
        /// Un dossier est il en RN.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CJDECON")]
        DecoteRN,

        /// <summary>
        /// Un dossier est il en RS.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CJDECOS")]
        DecoteRS,

        /// <summary>
        /// Taux de la décôte.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "TXDECOTE")]
        TauxDecote,

        /// <summary>
        /// Filiale d'affiliation ? (donc intégration fiscale).
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "RGFILAG")]
        EstIntegrationFiscale,
    }
}
