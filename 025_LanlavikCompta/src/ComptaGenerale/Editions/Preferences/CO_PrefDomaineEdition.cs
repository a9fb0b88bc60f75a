/*
 * Holds one domain's edition preferences. Each value property is tagged with
 * ParametrageEditionPrefAttribute, which names the TypeParametrageEdition member it maps to, and
 * is followed by a plain bool flag saying whether that value is imposed. The flags carry no
 * attribute, so only the tagged value properties are tied to a setting identifier.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    /// <summary>
    /// Préférences d'édition d'un domaine. Chaque préférence est liée à son identifiant par
    /// ParametrageEditionPrefAttribute ; l'indicateur Est...Obligatoire qui la suit dit si la valeur est imposée.
    /// </summary>
    public class CO_PrefDomaineEdition
    {
        /// <summary>
        /// Nullable, so an unset preference stays null instead of reading as 0.
        /// </summary>
        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsIdQualiteImpressionPDF)]
        public int? GEQualiteImpressionId { get; set; }

        /// <summary>
        /// A bool defaults to false, so a new instance imposes none of its values until a flag is
        /// set.
        /// </summary>
        public bool EstGEQualiteImpressionIdObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsCompressionPDF)]
        public bool? CompressionPDF { get; set; }

        public bool EstCompressionPDFObligatoire { get; set; }

        /// <summary>
        /// Maps to EditionsIdQualifiantPDF, not to EditionsIdQualiteImpressionPDF, which belongs to
        /// GEQualiteImpressionId above; swapping the two attributes would exchange the settings
        /// these properties read and write.
        /// </summary>
        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsIdQualifiantPDF)]
        public int? QualiteFichierPDFId { get; set; }

        public bool EstQualiteFichierPDFIdObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsActivationFormatEtatsAtelier)]
        public bool? AffichageEtatsAtelier { get; set; }

        public bool EstAffichageEtatsAtelierObligatoire { get; set; }

        /// <summary>
        /// A string is a reference type, so it can already be null, like the nullable values above,
        /// with no marker.
        /// </summary>
        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsRepertoireArchive)]
        public string RepertoireArchivPDF { get; set; }

        public bool EstRepertoireArchivPDFObligatoire { get; set; }

        /// <summary>
        /// The archive and publication file names map to the EditionsNomExport members, while the
        /// GED file name below maps to EditionsNomFichierPDFGED.
        /// </summary>
        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsNomExportArchive)]
        public string NomFichierArchivPDF { get; set; }

        public bool EstNomFichierArchivPDFObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsRepertoirePublication)]
        public string RepertoirePublicationPDF { get; set; }

        public bool EstRepertoirePublicationPDFObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsNomExportPublication)]
        public string NomFichierPublicationPDF { get; set; }

        public bool EstNomFichierPublicationPDFObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsRepertoirePDFGED)]
        public string RepertoirePDFGED { get; set; }

        public bool EstRepertoirePDFGEDObligatoire { get; set; }

        [ParametrageEditionPref(EnumIdentifiant = TypeParametrageEdition.EditionsNomFichierPDFGED)]
        public string NomFichierPDFGED { get; set; }

        public bool EstNomFichierPDFGEDObligatoire { get; set; }
    }
}
