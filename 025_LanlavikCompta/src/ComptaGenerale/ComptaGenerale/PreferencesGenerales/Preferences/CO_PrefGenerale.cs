/*
 * Holds the dossier's general preferences as plain auto-properties with no logic of their own.
 * Each preference value is tagged with a PrefGenerale attribute that names its
 * TypeParametragePrefGenerale identifier, so code that reads the attribute can pair the property
 * with that identifier. Each value is followed by an untagged bool Est…Obligatoire companion. The
 * empty constructor sets nothing, so a new instance has every value null and every companion flag
 * false.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Classe des préférences générales
    /// </summary>
	public class CO_PrefGenerale
	{
        #region General

        /// <summary>
        /// The value is a nullable bool, so it has three states: null, false and true. Code that
        /// copies or compares it must keep null apart from false.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.JnlGestion)]
        public bool? JnlGestion
        {
            get;
            set;
        }
        /// <summary>
        /// This companion flag has no PrefGenerale attribute, so it is not paired with any
        /// identifier. Each preference below follows the same pattern of a tagged value and an
        /// untagged flag.
        /// </summary>
        public bool EstJnlGestionObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// PrefGenerale allows only one attribute per property, so each property maps to exactly
        /// one identifier.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.JnlExtraCompta)]
        public bool? JnlExtraCompta
        {
            get;
            set;
        }
        public bool EstJnlExtraComptaObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// A new preference needs both a new enum member and a property tagged with it. An untagged
        /// property is not paired with any identifier.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.GestQte)]
        public bool? GestQte
        {
            get;
            set;
        }
        public bool EstGestQteObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.GestAnal)]
        public bool? GestAnal
        {
            get;
            set;
        }
        public bool EstGestAnalObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// Like the other bool? values in this region, this one starts as null in a new instance
        /// rather than false.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.GestTiers)]
        public bool? GestTiers
        {
            get;
            set;
        }
        public bool EstGestTiersObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute argument must be a compile-time constant, which is why the identifier is
        /// given as an enum member.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.PlanComptaMultilingue)]
        public bool? PlanComptaMultilingue
        {
            get;
            set;
        }
        public bool EstPlanComptaMultilingueObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.RelevesBancaire)]
        public bool? RelevesBancaire
        {
            get;
            set;
        }
        public bool EstRelevesBancaireObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.SimulateurFiscal)]
        public bool? SimulateurFiscal
        {
            get;
            set;
        }
        public bool EstSimulateurFiscalObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.DocumentsEnLigne)]
        public bool? DocumentsEnLigne
        {
            get;
            set;
        }
        public bool EstDocumentsEnLigneObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.NouveauxModules)]
        public bool? NouveauxModules
        {
            get;
            set;
        }
        public bool EstNouveauxModulesObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string preference, so its value is unset (null) until assigned. Nothing in
        /// this class checks or restricts its content.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.CptAttenteParDefaut)]
        public string CptAttenteParDefaut
        {
            get;
            set;
        }
        public bool EstCptAttenteParDefautObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// There is no default here either: a new instance leaves the value null and the companion
        /// flag false.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.JnlODParDefaut)]
        public string JnlODParDefaut
        {
            get;
            set;
        }
        public bool EstJnlODParDefautObligatoire
        {
            get;
            set;
        }

        #endregion

        #region Imprimés et états

        /// <summary>
        /// The property has the same name as its enum type. Inside this class, C# resolves the name
        /// to either the type or the property depending on where it is used.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.QualiteImpression)]
        public QualiteImpression? QualiteImpression
        {
            get;
            set;
        }
        public bool EstQualiteImpressionObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// Like the other report preferences in this region, this one is stored as a string that
        /// this class does not check.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.EtatGL)]
        public string EtatGL
        {
            get;
            set;
        }
        public bool EstEtatGLObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.EtatJnl)]
        public string EtatJnl
        {
            get;
            set;
        }
        public bool EstEtatJnlObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.EtatBalance)]
        public string EtatBalance
        {
            get;
            set;
        }
        public bool EstEtatBalanceObligatoire
        {
            get;
            set;
        }

        #endregion

		#region Formats divers

        #region Formats

        /// <summary>
        /// Because the value is an int?, null and 0 are distinct. Null means no value was assigned,
        /// while 0 is an explicit count of zero.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.NbDecAffPrixUnitaire)]
        public int? NbDecAffPrixUnitaire
        {
            get;
            set;
        }
        public bool EstNbDecAffPrixUnitaireObligatoire
        {
            get;
            set;
        }

        #endregion

        #region PlanComptable
        /// <summary>
        /// This preference sits in its own region, but it uses the same attribute and companion
        /// pattern as the others.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.ExportDefaut)]
        public string ExportDefaut
        {
            get;
            set;
        }
        public bool EstExportDefautObligatoire
        {
            get;
            set;
        }

        #endregion

        #region Dossier

        /// <summary>
        /// The property name does not match its enum member, SynchroPlateformeIntermediation. The
        /// mapping is therefore carried by the attribute, not the name, and renaming the property
        /// leaves the pairing unchanged.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.SynchroPlateformeIntermediation)]
        public bool? SynchroPlateforme
        {
            get;
            set;
        }
        public bool EstSynchroPlateformeObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// This property is also paired through the attribute with an identifier of a different
        /// name, CodeDomaine. Its nullable int keeps null separate from 0.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.CodeDomaine)]
        public int? CodeDomaineComptable
        {
            get;
            set;
        }
        public bool EstCodeDomaineComptableObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.SynchroEntreeDossier)]
        public bool? SynchroEntreeDossier
        {
            get;
            set;
        }
        public bool EstSynchroEntreeDossierObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// This bool? follows the same three-state rule as the other switches.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FichierTransitionPIEnvoye)]
        public bool? FichierTransitionPIEnvoye
        {
            get;
            set;
        }
        public bool EstFichierTransitionPIEnvoyeObligatoire
        {
            get;
            set;
        }

        #endregion

        #region Cabinet

        /// <summary>
        /// This value is free text with no length or format check here. Any limits must come from
        /// the code that stores or shows it.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.NomCabinetCompta)]
        public string NomCabinetCompta
        {
            get;
            set;
        }
        public bool EstNomCabinetComptaObligatoire
        {
            get;
            set;
        }

        /// <summary>
        /// Like the cabinet name, this value is stored as a plain string, and nothing in this class
        /// checks it.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.SiteWebCabinetCompta)]
        public string SiteWebCabinetCompta
        {
            get;
            set;
        }
        public bool EstSiteWebCabinetComptaObligatoire
        {
            get;
            set;
        }

        #endregion

        #region StyleImpression
        
        /// <summary>
        /// Distingue les styles d'impression V28 : aucun et les anciens styles
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.StyleImpression)]
        public string StyleImpression
        {
            get;
            set;
        }
        /// <summary>
        /// This companion flag belongs to the documented style preference directly above it and
        /// carries no attribute.
        /// </summary>
        public bool EstStyleImpressionObligatoire
        {
            get;
            set;
        }
        #endregion
        
        #region FormatLibellés
        /// <summary>
        /// All four label-format preferences share the same nullable enum type. Null is therefore
        /// possible in addition to every member of that enum.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatAffichageLibCpte)]
        public TypePrefGeneraleLibelleFormat? FormatAffichageLibCpte
        {
            get;
            set;
        }
        public bool EstFormatAffichageLibCpteObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatAffichageLibEntete)]
        public TypePrefGeneraleLibelleFormat? FormatAffichageLibEntete
        {
            get;
            set;
        }
        public bool EstFormatAffichageLibEnteteObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatAffichageLibMvt)]
        public TypePrefGeneraleLibelleFormat? FormatAffichageLibMvt
        {
            get;
            set;
        }
        public bool EstFormatAffichageLibMvtObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatAffichageAutreLib)]
        public TypePrefGeneraleLibelleFormat? FormatAffichageAutreLib
        {
            get;
            set;
        }
        public bool EstFormatAffichageAutreLibObligatoire
        {
            get;
            set;
        }
        #endregion

        #region Formats divers
        /// <summary>
        /// Number format preferences are held as strings, and this class does not parse or check
        /// them.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatMonetaire)]
        public string FormatMonetaire
        {
            get;
            set;
        }
        public bool EstFormatMonetaireObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatRatio)]
        public string FormatRatio
        {
            get;
            set;
        }
        public bool EstFormatRatioObligatoire
        {
            get;
            set;
        }

        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatQte)]
        public string FormatQte
        {
            get;
            set;
        }
        public bool EstFormatQteObligatoire
        {
            get;
            set;
        }


        /// <summary>
        /// This is the last tagged preference. The constructor below adds no defaults, so every
        /// value here stays null until something sets it.
        /// </summary>
        [PrefGenerale(EnumIdentifiant = TypeParametragePrefGenerale.FormatNombre)]
        public string FormatNombre
        {
            get;
            set;
        }
        public bool EstFormatNombreObligatoire
        {
            get;
            set;
        }

        #endregion

        #endregion

		#region Constructeur

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public CO_PrefGenerale()
		{
		}

		#endregion
	}
}
