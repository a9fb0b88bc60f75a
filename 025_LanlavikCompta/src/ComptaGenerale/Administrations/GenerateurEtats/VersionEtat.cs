/*
 * One version of a state in the report generator. It extends GeVersionBase with module rights,
 * usage and behaviour flags, help, Excel and image file names, the summary label and Millesime,
 * PDF output settings, print quality, generation modes, header and footer forms, its tables and
 * annexes, and visibility conditions.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data.AdvancedFilter;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// These KnownType attributes let the serializer accept the six CFGIP tier parameter types
    /// where they occur behind a declared base type or object type in the graph. ParamVersionEtat
    /// carries the same list.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.Activite))]
    public class VersionEtat : GeVersionBase
    {
        [DataMember]
        public List<string> ListeDroitModule { get; set; }

        [DataMember]
        public bool EstActif { get; set; }

        [DataMember]
        public bool EstExtraComptable { get; set; }

        [DataMember]
        public bool EstFichierExcelModifiable { get; set; }

        [DataMember]
        public bool EstMultidestinataires { get; set; }

        [DataMember]
        public bool EstNecessiteVisa { get; set; }

        [DataMember]
        public bool EstUtilisableCollaboratif { get; set; }

        [DataMember]
        public bool EstUtilisableCompta { get; set; }

        [DataMember]
        public bool EstUtilisationLibellesParticuliers { get; set; }

        [DataMember]
        public string FichierAide { get; set; }

        [DataMember]
        public string FichierExcel { get; set; }

        [DataMember]
        public string Image1 { get; set; }

        [DataMember]
        public string Image2 { get; set; }

        [DataMember]
        public string LibelleSommaire { get; set; }

        [DataMember]
        public string Millesime { get; set; }

        /// <summary>
        /// Nullable year count, so a version can leave it unset.
        /// </summary>
        [DataMember]
        public int? NbAnnees { get; set; }

        [DataMember]
        public string RepertoirePdfGed { get; set; }

        [DataMember]
        public string FichierPdfGed { get; set; }

        /// <summary>
        /// CopiePdf and ModeGenerationAtelier both use the ModeGeneration enum, but they are
        /// independent settings.
        /// </summary>
        [DataMember]
        public ModeGeneration CopiePdf { get; set; }

        [DataMember]
        public ClasseEcritureEtat ClasseEdition { get; set; }

        [DataMember]
        public QualiteImpression QualiteImpressionDefaut { get; set; }

        [DataMember]
        public ModeGeneration ModeGenerationAtelier { get; set; }

        /// <summary>
        /// The forms used as document header and footer, given as IdentifiantForme references
        /// rather than as full ParamForme objects.
        /// </summary>
        [DataMember]
        public IdentifiantForme FormeHautDoc { get; set; }

        [DataMember]
        public IdentifiantForme FormeBasDoc { get; set; }

        [DataMember]
		public List<EtatForme> ListeEtatForme { get; set; }

		/// <summary>
		/// A single visibility condition list, whereas ParamVersionEtat splits its conditions into
		/// standard and domain lists.
		/// </summary>
		[DataMember]
		public List<FilterElement> ListeConditionVisibilite { get; set; }

    }
}
