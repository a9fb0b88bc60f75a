/*
 * Loads four preference syntheses (general, analytic, parameterised application and web transfer)
 * and converts each into its V1 contract for external callers. Every public method first copies
 * the external context into the current service context and creates an empty
 * SimpleBusinessResultV2. It then calls the matching internal preference service and merges that
 * result with COSimpleBusinessResultV2.Erreur. Value is filled only after a successful load that
 * returns a preference. The private converters copy each setting together with its Est…Obligatoire
 * companion flag, one to one and without changing any value.
 */
using System;

using Lanlavik.Data;
using COCommonApplicationParametreePreferences = Lanlavik.Compta.Common.ApplicationParametree.Preferences;
using COComptaGeneralePreferencesAnalytiques = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using COComptaGeneralePreferences = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using COComptaGeneralePreferencesService = Lanlavik.Compta.ComptaGenerale.Preferences;
using COComptaGeneralePreferenceServiceWebTransfert = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using COData = Lanlavik.Data;
using COExternalCommon = Lanlavik.Compta.External.Common;
using COMWC = Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// PreferenceService pour Lanlavik Compta Metier++.
	/// </summary>
	public class PreferenceServiceV1 : COMWC.ServiceBase, IPreferenceServiceV1
	{
		#region chargerSynthesePrefGenerale
		/// <summary>
		/// Loads the general preferences of one folder; a null or empty dossierId returns the empty
		/// result without any error.
		/// </summary>
		public COData.SimpleBusinessResultV2<PrefGeneraleV1> ChargerSynthesePrefGenerale(Progiciel.ServiceModel.ExternalContextV1 contexte, Guid dossierId)
		{
			Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

			var resultMetier = new COData.SimpleBusinessResultV2<PrefGeneraleV1>();

			if (!GuidHelper.IsNullOrEmpty(dossierId))
			{
				// The folder context from ObtenirContexteDossier is passed together with the same
				// id, and the third argument is given as null explicitly.
				COData.BusinessResult<COComptaGeneralePreferences.CO_PrefGenerale> resultatPref =
					COComptaGeneralePreferencesService.PreferenceValeurService.ChargerSynthesePreferenceValeur<COComptaGeneralePreferences.CO_PrefGenerale>(COComptaGeneralePreferencesService.PreferenceValeurService.ObtenirContexteDossier(dossierId), dossierId, null);

				// Merged before the success test, so errors reach the caller even when Value stays
				// unset.
				resultMetier.Merge(resultatPref, COExternalCommon.COSimpleBusinessResultV2.Erreur);

				if (resultatPref.IsSuccess && resultatPref.Value != null)
				{
					resultMetier.Value = TransformerPreferenceGenerale(resultatPref.Value);
				}
			}

			return resultMetier;
		}
		#endregion

		#region chargerSynthesePrefAnalytique
		/// <summary>
		/// Loads the analytic preferences for the folder carried by parametre.
		/// </summary>
		public COData.SimpleBusinessResultV2<PrefAnalytiqueV1> ChargerSynthesePrefAnalytique(Progiciel.ServiceModel.ExternalContextV1 contexte, COExternalCommon.ParamBaseV1 parametre)
		{
			Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

			var resultMetier = new COData.SimpleBusinessResultV2<PrefAnalytiqueV1>();

			// A null parametre, or a DossierId that is null or empty, returns the empty result;
			// past this check, DossierId.Value cannot throw.
			if (parametre != null && !GuidHelper.IsNullOrEmpty(parametre.DossierId))
			{
				COData.BusinessResult<COComptaGeneralePreferencesAnalytiques.CO_PrefAnalytique> resultatPref =
					COComptaGeneralePreferencesService.PreferenceValeurService.ChargerSynthesePreferenceValeur<COComptaGeneralePreferencesAnalytiques.CO_PrefAnalytique>(COComptaGeneralePreferencesService.PreferenceValeurService.ObtenirContexteDossier(parametre.DossierId.Value), parametre.DossierId.Value);

				resultMetier.Merge(resultatPref, COExternalCommon.COSimpleBusinessResultV2.Erreur);

				if (resultatPref.IsSuccess && resultatPref.Value != null)
				{
					resultMetier.Value = TransformerPreferenceAnalytiqueEnPreferenceAnalytiqueV1(resultatPref.Value);
				}
			}

			return resultMetier;
		}
		#endregion

		#region chargerSynthesePrefApplicationParametree
		/// <summary>
		/// Charger la synthèse des préférences valeur "PARAMAPP_LANLAVIK".
		/// </summary>
		/// <param name="parametre">Le paramètre de service.</param>
		public COData.SimpleBusinessResultV2<PrefApplicationParametreeV1> ChargerSynthesePrefApplicationParametree(Progiciel.ServiceModel.ExternalContextV1 contexte, COExternalCommon.ParamBaseV1 parametre)
		{
			Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

			// A null parametre or a null DossierId returns this result with no value and no error.
			var resultMetier = new COData.SimpleBusinessResultV2<PrefApplicationParametreeV1>();

			if (parametre != null)
			{
				// Only null is rejected here, so unlike the two methods above an empty Guid still
				// reaches the service.
				if (parametre.DossierId != null)
				{
					var resultPref = new COCommonApplicationParametreePreferences.ApplicationParametreePrefService().ChargerSynthesePreferenceValeur(parametre.DossierId.Value);

					resultMetier.Merge(resultPref, COExternalCommon.COSimpleBusinessResultV2.Erreur);

					// Tests the merged result rather than resultPref; after the merge this still
					// fails when the load failed.
					if (resultMetier.IsSuccess && resultPref.Value != null)
					{
						resultMetier.Value = ConvertirCOPrefApplicationParametreeEnPrefApplicationParametreeV1(resultPref.Value);
					}
				}
			}

			return resultMetier;
		}
		#endregion

		#region chargerSyntheseWebTransfert
		/// <summary>
		/// Takes no folder: the web-transfer preferences are looked up by Environment.MachineName,
		/// the name of the machine running this service, so the result depends on the host and not
		/// on the caller.
		/// </summary>
		public COData.SimpleBusinessResultV2<PrefWebTransfertV1> ChargerSyntheseWebTransfert(Progiciel.ServiceModel.ExternalContextV1 contexte)
		{
			Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

			var resultMetier = new COData.SimpleBusinessResultV2<PrefWebTransfertV1>();

			COData.BusinessResult<COComptaGeneralePreferenceServiceWebTransfert.CO_PrefWebTransf> resultatPref =
					new COComptaGeneralePreferenceServiceWebTransfert.WebTransfertPrefService().ChargerSynthesePreferenceValeur(Environment.MachineName);
			// Merged first so that a failed load is reported even though no conversion happens.
			resultMetier.Merge(resultatPref, COExternalCommon.COSimpleBusinessResultV2.Erreur);
			if (resultatPref.IsSuccess && resultatPref.Value != null)
			{
				var prefWebTransfertV1 = ConvertirCoPrefWebTransfertEnPrefWebTransfertV1(resultatPref.Value);
				resultMetier.Value = prefWebTransfertV1;
			}

			return resultMetier;
		}

		/// <summary>
		/// Copies the identifier, password and server URL settings together with their three
		/// Obligatoire flags.
		/// </summary>
		private static PrefWebTransfertV1 ConvertirCoPrefWebTransfertEnPrefWebTransfertV1(COComptaGeneralePreferenceServiceWebTransfert.CO_PrefWebTransf prefWebTransf)
		{
			return new PrefWebTransfertV1
			{
				IdentifiantConnexion = prefWebTransf.IdentifiantConnexion,
				EstIdentifiantConnexionObligatoire = prefWebTransf.EstIdentifiantConnexionObligatoire,
				MotDePasse = prefWebTransf.MotDePasse,
				EstMotDePasseObligatoire = prefWebTransf.EstMotDePasseObligatoire,
				UrlServeurWebTransf = prefWebTransf.UrlServeurWebTransf,
				EstUrlServeurWebTransfObligatoire = prefWebTransf.EstUrlServeurWebTransfObligatoire
			};
		}
		#endregion

		/// <summary>
		/// Convertir un objet CO_PrefApplicationParametree en PrefApplicationParametreeV1.
		/// </summary>
		/// <param name="pref">Objet CO_PrefApplicationParametree.</param>
		private static PrefApplicationParametreeV1 ConvertirCOPrefApplicationParametreeEnPrefApplicationParametreeV1(Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree pref)
		{
			// Copies the two settings and their two Obligatoire flags unchanged.
			return new PrefApplicationParametreeV1
			{
			    UtiliseBrameRio = pref.UtiliseBrameRio,
                EstUtiliseBrameRioObligatoire = pref.EstUtiliseBrameRioObligatoire,
				SurchargeDossierPossible = pref.SurchargeDossierPossible,
                EstSurchargeDossierPossibleObligatoire = pref.EstSurchargeDossierPossibleObligatoire
			};
		}

		/// <summary>
		/// Transformer une préférence analytique en une préférence analytique V1.
		/// </summary>
		/// <param name="preference">La préférence analytique.</param>
		private static PrefAnalytiqueV1 TransformerPreferenceAnalytiqueEnPreferenceAnalytiqueV1(COComptaGeneralePreferencesAnalytiques.CO_PrefAnalytique preference)
		{
			// Maps five analytic settings, each followed by its Obligatoire flag, under the same
			// property names.
			return new PrefAnalytiqueV1
			{
				GereDecoupe = preference.GereDecoupe,
				EstGereDecoupeObligatoire = preference.EstGereDecoupeObligatoire,
				CreationSurActiviteAuto = preference.CreationSurActiviteAuto,
				EstCreationSurActiviteAutoObligatoire = preference.EstCreationSurActiviteAutoObligatoire,
				AffectSupCentPourCent = preference.AffectSupCentPourCent,
				EstAffectSupCentPourCentObligatoire = preference.EstAffectSupCentPourCentObligatoire,
				ReportAffIndirectesGroupes = preference.ReportAffIndirectesGroupes,
				EstReportAffIndirectesGroupesObligatoire = preference.EstReportAffIndirectesGroupesObligatoire,
				AfficherParamAutoSaisieValeursQte = preference.AfficherParamAutoSaisieValeursQte,
				EstAfficherParamAutoSaisieValeursQteObligatoire = preference.EstAfficherParamAutoSaisieValeursQteObligatoire
			};
		}

		/// <summary>
		/// Transformer une préférence générale en une préférence générale V1.
		/// </summary>
		/// <param name="preference">La préférence générale.</param>
		private static PrefGeneraleV1 TransformerPreferenceGenerale(COComptaGeneralePreferences.CO_PrefGenerale preference)
		{
			// Maps ten general settings (journals, quantity, analytic and third-party management,
			// multilingual chart, bank statements, tax simulator, default suspense account and
			// default OD journal), each paired with its Obligatoire flag.
			return new PrefGeneraleV1
			{
				JnlGestion = preference.JnlGestion,
				EstJnlGestionObligatoire = preference.EstJnlGestionObligatoire,
				JnlExtraCompta = preference.JnlExtraCompta,
				EstJnlExtraComptaObligatoire = preference.EstJnlExtraComptaObligatoire,
				GestQte = preference.GestQte,
				EstGestQteObligatoire = preference.EstGestQteObligatoire,
				GestAnal = preference.GestAnal,
				EstGestAnalObligatoire = preference.EstGestAnalObligatoire,
				GestTiers = preference.GestTiers,
				EstGestTiersObligatoire = preference.EstGestTiersObligatoire,
				PlanComptaMultilingue = preference.PlanComptaMultilingue,
				EstPlanComptaMultilingueObligatoire = preference.EstPlanComptaMultilingueObligatoire,
				RelevesBancaire = preference.RelevesBancaire,
				EstRelevesBancaireObligatoire = preference.EstRelevesBancaireObligatoire,
				SimulateurFiscal = preference.SimulateurFiscal,
				EstSimulateurFiscalObligatoire = preference.EstSimulateurFiscalObligatoire,
				CptAttenteParDefaut = preference.CptAttenteParDefaut,
				EstCptAttenteParDefautObligatoire = preference.EstCptAttenteParDefautObligatoire,
				JnlODParDefaut = preference.JnlODParDefaut,
				EstJnlODParDefautObligatoire = preference.EstJnlODParDefautObligatoire
			};
		}
	}
}
