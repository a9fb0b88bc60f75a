

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Provides the name of all the actions.
	/// </summary>
	public static class PreferenceActionName
	{
        #region Principales
        /// <summary>
        /// Names used to identify preference actions; a changed value no longer matches anything
        /// that looks actions up by the old name.
        /// </summary>
        public static readonly string Emprunt = "Emprunt";
        public static readonly string Contrat = "Contrat";

        #endregion


        #region Emprunt
        /// <summary>
        /// provides the name for PrefEmprunt action
        /// </summary>
        public static readonly string EmpruntGeneral = "EmpruntGeneral";
        /// <summary>
        /// Each value equals its field name, so renaming a field should rename the string too to
        /// keep the two in step.
        /// </summary>
        public static readonly string EmpruntTransfert = "EmpruntTransfert";
        /// <summary>
        /// provides the name for PrefEmpruntODCloture action
        /// </summary>
        public static readonly string EmpruntODCloture = "EmpruntODCloture";
        /// <summary>
        /// provides the name for PrefEmpruntODRemboursement action
        /// </summary>
        public static readonly string EmpruntODRemboursement = "EmpruntODRemboursement";
        #endregion

        #region Contrat
        /// <summary>
        /// provides the name for PrefContratGeneral action
        /// </summary>
        public static readonly string ContratGeneral = "ContratGeneral";
        /// <summary>
        /// provides the name for PrefContratEnregistrement action
        /// </summary>
        public static readonly string ContratEnregistrement = "ContratEnregistrement";
        /// <summary>
        /// provides the name for PrefContratMethodesRetenues action
        /// </summary>
        public static readonly string ContratMethodesRetenues = "ContratMethodesRetenues";
        /// <summary>
        /// Section names in this region share the Contrat prefix, so they stay distinct from the
        /// Emprunt ones with the same suffix.
        /// </summary>
        public static readonly string ContratTransfert = "ContratTransfert";
        /// <summary>
        /// provides the name for PrefContratODCloture action
        /// </summary>
        public static readonly string ContratODCloture = "ContratODCloture";
        /// <summary>
        /// provides the name for PrefContratEcrituresLoyers action
        /// </summary>
        public static readonly string ContratEcrituresLoyers = "ContratEcrituresLoyers";
        /// <summary>
        /// provides the name for PrefContratEcrituresRetraitement action
        /// </summary>
        public static readonly string ContratEcrituresRetraitement = "ContratEcrituresRetraitement";
        /// <summary>
        /// provides the name for PrefContratEcrituresLeveeOption action
        /// </summary>
        public static readonly string ContratEcrituresLeveeOption = "ContratEcrituresLeveeOption";
        /// <summary>
        /// Like the other names here, the string is the key as written; spelling and case must be
        /// kept exactly.
        /// </summary>
        public static readonly string ContratTransEtatFi = "ContratTransEtatFi";
        #endregion

        #region Autres

        /// <summary>
        /// Miscellaneous action names from several preference areas; values must stay unique across
        /// the whole class.
        /// </summary>
        public static readonly string EcartsLettrage = "EcartsLettrage";
        public static readonly string InfoExtraComptablesDossier = "InfoExtraComptablesDossier";
        public static readonly string SaisiePieceUtil = "SaisiePieceUtil";
        public static readonly string SaisieMasqueUtil = "SaisieMasqueUtil";
        public static readonly string TVASurEncaissement = "TVASurEncaissement";
        public static readonly string PreferencesAnalytiques = "PreferencesAnalytiques";
        public static readonly string GeneralePrefGenerales = "GeneralePrefGenerales";
        public static readonly string Cloture = "Cloture";
        public static readonly string Reglements = "Reglements";
        public static readonly string GenerationReglements = "GenerationReglements";
        public static readonly string GeneraleEdition = "GeneraleEdition";
        

        #endregion

        
	}
}
