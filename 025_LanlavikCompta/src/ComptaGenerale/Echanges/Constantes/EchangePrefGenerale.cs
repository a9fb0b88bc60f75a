/*
 * Describes the PrefGenerale exchange table through the same pattern: table, container and entity
 * names as strings, then one DataColumn per setting. Each setting is followed by a Boolean
 * Est…Obligatoire column. Every property builds a new DataColumn that belongs to no table on each
 * access. Callers can therefore add the definitions to any number of DataTable instances, but must
 * read cells through ColumnName rather than through a returned object. All members are virtual, so
 * a subclass can change any name or type in one place.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Stateless holder of names and definitions. Every instance returns identical values, and
    /// nothing is cached between calls.
    /// </summary>
    public class EchangePrefGenerale
    {
        #region Constantes
        /// <summary>
        /// Equal to NomConteneur ("PrefGenerale"). Overriding only one of the two in a subclass
        /// makes them diverge.
        /// </summary>
        public virtual string NomTable { get { return "PrefGenerale"; } }

        public virtual string NomConteneur { get { return "PrefGenerale"; } }

        /// <summary>
        /// Entity name is the table name with the Entite prefix: PrefGenerale gives
        /// EntitePrefGenerale.
        /// </summary>
        public virtual string NomEntite { get { return "EntitePrefGenerale"; } }

        /// <summary>
        /// Boolean value column built with AllowDBNull true. A new row therefore reads DBNull here,
        /// not false, until a value is assigned.
        /// </summary>
        public virtual DataColumn JnlGestion { get { return new DataColumn("JnlGestion", typeof(System.Boolean)); } }

        public virtual DataColumn EstJnlGestionObligatoire { get { return new DataColumn("EstJnlGestionObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn JnlExtraCompta { get { return new DataColumn("JnlExtraCompta", typeof(System.Boolean)); } }

        public virtual DataColumn EstJnlExtraComptaObligatoire { get { return new DataColumn("EstJnlExtraComptaObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn GestionQuantite { get { return new DataColumn("GestionQuantite", typeof(System.Boolean)); } }

        public virtual DataColumn EstGestionQuantiteObligatoire { get { return new DataColumn("EstGestionQuantiteObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn GestionAnalytique { get { return new DataColumn("GestionAnalytique", typeof(System.Boolean)); } }

        public virtual DataColumn EstGestionAnalytiqueObligatoire { get { return new DataColumn("EstGestionAnalytiqueObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn GestionTiers { get { return new DataColumn("GestionTiers", typeof(System.Boolean)); } }

        public virtual DataColumn EstGestionTiersObligatoire { get { return new DataColumn("EstGestionTiersObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn PlanComptaMultilingue { get { return new DataColumn("PlanComptaMultilingue", typeof(System.Boolean)); } }

        public virtual DataColumn EstPlanComptaMultilingueObligatoire { get { return new DataColumn("EstPlanComptaMultilingueObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn RelevesBancaire { get { return new DataColumn("RelevesBancaire", typeof(System.Boolean)); } }

        public virtual DataColumn EstRelevesBancaireObligatoire { get { return new DataColumn("EstRelevesBancaireObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SimulateurFiscal { get { return new DataColumn("SimulateurFiscal", typeof(System.Boolean)); } }

        public virtual DataColumn EstSimulateurFiscalObligatoire { get { return new DataColumn("EstSimulateurFiscalObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// String setting paired with its flag. The table applies no length limit (MaxLength -1)
        /// and no check that the text names an existing account.
        /// </summary>
        public virtual DataColumn CptAttenteParDefaut { get { return new DataColumn("CptAttenteParDefaut", typeof(System.String)); } }

        public virtual DataColumn EstCptAttenteParDefautObligatoire { get { return new DataColumn("EstCptAttenteParDefautObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn JnlODParDefaut { get { return new DataColumn("JnlODParDefaut", typeof(System.String)); } }

        public virtual DataColumn EstJnlODParDefautObligatoire { get { return new DataColumn("EstJnlODParDefautObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Int32 setting. The column applies no range check, so any Int32 value, negative ones
        /// included, is stored as given.
        /// </summary>
        public virtual DataColumn QualiteImpression { get { return new DataColumn("QualiteImpression", typeof(System.Int32)); } }

        public virtual DataColumn EstQualiteImpressionObligatoire { get { return new DataColumn("EstQualiteImpressionObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn EtatGL { get { return new DataColumn("EtatGL", typeof(System.String)); } }

        public virtual DataColumn EstEtatGLObligatoire { get { return new DataColumn("EstEtatGLObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn EtatJnl { get { return new DataColumn("EtatJnl", typeof(System.String)); } }

        public virtual DataColumn EstEtatJnlObligatoire { get { return new DataColumn("EstEtatJnlObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn EtatBalance { get { return new DataColumn("EtatBalance", typeof(System.String)); } }

        public virtual DataColumn EstEtatBalanceObligatoire { get { return new DataColumn("EstEtatBalanceObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Integer setting. For example, assigning 2 stores the Int32 2, and assigning "2" is
        /// converted to 2 by the DataRow. A value that cannot be converted throws
        /// ArgumentException.
        /// </summary>
        public virtual DataColumn NbDecAffPrixUnitaire { get { return new DataColumn("NbDecAffPrixUnitaire", typeof(System.Int32)); } }

        public virtual DataColumn EstNbDecAffPrixUnitaireObligatoire { get { return new DataColumn("EstNbDecAffPrixUnitaireObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ExportDefaut { get { return new DataColumn("ExportDefaut", typeof(System.String)); } }

        public virtual DataColumn EstExportDefautObligatoire { get { return new DataColumn("EstExportDefautObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn StyleImpression { get { return new DataColumn("StyleImpression", typeof(System.String)); } }

        public virtual DataColumn EstStyleImpressionObligatoire { get { return new DataColumn("EstStyleImpressionObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// First of four Int32 display-format settings, each with its own flag, for account,
        /// header, movement and other labels.
        /// </summary>
        public virtual DataColumn FormatAffichageLibCpte { get { return new DataColumn("FormatAffichageLibCpte", typeof(System.Int32)); } }

        public virtual DataColumn EstFormatAffichageLibCpteObligatoire { get { return new DataColumn("EstFormatAffichageLibCpteObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatAffichageLibEntete { get { return new DataColumn("FormatAffichageLibEntete", typeof(System.Int32)); } }

        public virtual DataColumn EstFormatAffichageLibEnteteObligatoire { get { return new DataColumn("EstFormatAffichageLibEnteteObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatAffichageLibMvt { get { return new DataColumn("FormatAffichageLibMvt", typeof(System.Int32)); } }

        public virtual DataColumn EstFormatAffichageLibMvtObligatoire { get { return new DataColumn("EstFormatAffichageLibMvtObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatAffichageAutreLib { get { return new DataColumn("FormatAffichageAutreLib", typeof(System.Int32)); } }

        public virtual DataColumn EstFormatAffichageAutreLibObligatoire { get { return new DataColumn("EstFormatAffichageAutreLibObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// First of four String format settings, for monetary, ratio, quantity and number values.
        /// The column stores the format text as given and never parses or validates it.
        /// </summary>
        public virtual DataColumn FormatMonetaire { get { return new DataColumn("FormatMonetaire", typeof(System.String)); } }

        public virtual DataColumn EstFormatMonetaireObligatoire { get { return new DataColumn("EstFormatMonetaireObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatRatio { get { return new DataColumn("FormatRatio", typeof(System.String)); } }

        public virtual DataColumn EstFormatRatioObligatoire { get { return new DataColumn("EstFormatRatioObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatQte { get { return new DataColumn("FormatQte", typeof(System.String)); } }

        public virtual DataColumn EstFormatQteObligatoire { get { return new DataColumn("EstFormatQteObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FormatNombre { get { return new DataColumn("FormatNombre", typeof(System.String)); } }

        public virtual DataColumn EstFormatNombreObligatoire { get { return new DataColumn("EstFormatNombreObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Free-text String column. Only its name and type are defined here, and no value or
        /// default is set.
        /// </summary>
        public virtual DataColumn NomCabinetCompta { get { return new DataColumn("NomCabinetCompta", typeof(System.String)); } }

        public virtual DataColumn EstNomCabinetComptaObligatoire { get { return new DataColumn("EstNomCabinetComptaObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SiteWebCabinetCompta { get { return new DataColumn("SiteWebCabinetCompta", typeof(System.String)); } }

        public virtual DataColumn EstSiteWebCabinetComptaObligatoire { get { return new DataColumn("EstSiteWebCabinetComptaObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SynchroPlateforme { get { return new DataColumn("SynchroPlateforme", typeof(System.Boolean)); } }

        public virtual DataColumn EstSynchroPlateformeObligatoire { get { return new DataColumn("EstSynchroPlateformeObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Int32 setting among Booleans, converted on assignment like the other integer columns.
        /// </summary>
        public virtual DataColumn CodeDomaineComptable { get { return new DataColumn("CodeDomaineComptable", typeof(System.Int32)); } }

        public virtual DataColumn EstCodeDomaineComptableObligatoire { get { return new DataColumn("EstCodeDomaineComptableObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SynchroEntreeDossier { get { return new DataColumn("SynchroEntreeDossier", typeof(System.Boolean)); } }

        public virtual DataColumn EstSynchroEntreeDossierObligatoire { get { return new DataColumn("EstSynchroEntreeDossierObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn FichierTransitionPIEnvoye { get { return new DataColumn("FichierTransitionPIEnvoye", typeof(System.Boolean)); } }

        public virtual DataColumn EstFichierTransitionPIEnvoyeObligatoire { get { return new DataColumn("EstFichierTransitionPIEnvoyeObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn DocumentsEnLigne { get { return new DataColumn("DocumentsEnLigne", typeof(System.Boolean)); } }

        public virtual DataColumn EstDocumentsEnLigneObligatoire { get { return new DataColumn("EstDocumentsEnLigneObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn NouveauxModules { get { return new DataColumn("NouveauxModules", typeof(System.Boolean)); } }

        /// <summary>
        /// Last pair of the set. Code that builds a full table must add each property explicitly,
        /// because no list of these columns exists in the class.
        /// </summary>
        public virtual DataColumn EstNouveauxModulesObligatoire { get { return new DataColumn("EstNouveauxModulesObligatoire", typeof(System.Boolean)); } }
        #endregion
    }
}
