/*
 * Works out the composite and dependent feature rights of the accounting module and pushes each
 * one to the function manager through FunctionManagerHelper.MiseAJourFonction. The values come
 * from base rights read with ManagerDroitsCompta.Droit, the current UI context (dossier code,
 * dossier id, domain), the dossier's general-preferences summary, licence and platform data, and
 * flags passed in by the caller. Most Desactiver methods can only switch a right off, so whatever
 * they leave alone keeps the value it already had. Several methods read composites that other
 * methods here write, such as ResultatsSimulateurFiscalSocial and the ribbon composites, so what
 * they produce depends on the order in which the caller runs them.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.Menus;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	/// <PROCESS>
	/// Gère les droits d'un point de vue PGIC
	/// <PROCESS_CONTEXT_INPUT>
	/// </PROCESS_CONTEXT_INPUT>
	/// <PROCESS_IHM_INPUT>
	/// </PROCESS_IHM_INPUT>
	/// <PROCESS_DATA_INPUT>
	/// </PROCESS_DATA_INPUT>
	/// <PROCESS_AUTRE_INPUT>
	/// DroitsCompta
	/// </PROCESS_AUTRE_INPUT>
	/// <PROCESS_CONTEXT_OUTPUT>
	/// </PROCESS_CONTEXT_OUTPUT>
	/// <PROCESS_IHM_OUTPUT>
	/// </PROCESS_IHM_OUTPUT>
	/// <PROCESS_DATA_OUTPUT>
	/// </PROCESS_DATA_OUTPUT>
	/// </PROCESS>
	public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
	{
        #region Méthodes statiques

        /// <summary>
        /// Renseigne le droit de la fonctionnalité de ban 'Support' et, le cas échéant, de la
        /// fonctionnalité d'entrée hors dossier
        /// </summary>
        /// <exception cref="BusinessException">
        /// Les vérifications d'erreurs via les fonctions 'Droit' peuvent
        /// lancer des exceptions.
        /// </exception>
        private static void MettreAJourDroitSupportEtEntreeHorsDossier()
		{
			// The base right is true only for a user with the Support right and no dossier code in
			// the context, so outside any dossier. The same variable is then narrowed step by
			// step, so each later composite is a subset of the earlier one.
			bool droit = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Divers.Support) && string.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.CodeDossier);

			// This composite gets the widest value, before the partner and FAH exclusions below
			// are applied.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.SupportEtEntreeHorsDossier,
				droit);

			// Example: Support true and no dossier code gives true, and the first composite stays
			// true. If EstPartenaire() is true, this becomes false and every composite written
			// after this point is false.
			droit = droit && !EstPartenaire() && !EstIndivFAH();
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.SupportEtEntreeHorsDossierNonFAHSaufIndivFAH,
				droit);

			// It receives exactly the same value as the SaufIndivFAH composite above.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.SupportEtEntreeHorsDossierNonFAH,
				droit);

			// Further limited to databases for which ApplicationGCHelper.EstBaseGC() is true.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.SupportEtEntreeHorsDossierNonFAHUniquementGC,
				droit && ApplicationGCHelper.EstBaseGC());

			// Passes on the narrowed value, after the partner and FAH exclusions, not the first
			// one.
			MettreAJourDroitSupportBaseDonneesEtEntreeHorsDossierNonFah(droit);

			// On autorise l'accès à la fonction de défusion de dossier GC
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.DefusionDossierGc,
				droit && ApplicationHelper.TryIsEmployeeMachine());
		}

		/// <summary>
		/// Renseigne le droit de la fonctionnalité de ban 'Support' et, le cas échéant, de la
		/// fonctionnalité d'entrée hors dossier
		/// </summary>
		/// <param name="valeurDroit">Valeur à appliquer au droit.</param>
		/// <exception cref="BusinessException">
		/// Les vérifications d'erreurs via les fonctions 'Droit' peuvent
		/// lancer des exceptions.
		/// </exception>
		private static void MettreAJourDroitSupportBaseDonneesEtEntreeHorsDossierNonFah(bool valeurDroit)
		{
			// The database-support composite needs both the narrowed support value from the caller
			// and the OutilsSurBase out-of-dossier utility right.
			bool droit = valeurDroit && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.OutilsSurBase);

			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.SupportBaseDonneesEtEntreeHorsDossierNonFah,
				droit);
		}

		private static void DesactiverDroitInformationBBS(bool export)
		{
			// It only switches the right off for export. When export is false, InformationsBBS
			// keeps whatever value it already had.
			if (export)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.InformationsBBS, false);
			}
		}

		private static void MettreAJourDroitValidationEcritures()
		{
			// Closing is the base right. The licence Country, read through an InstalledLicenceBase
			// cast, must not be classed as export by DroitsRules.EstExport.
			bool valeurDroit = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Cloture.Cloturer)
			                   && !DroitsRules.EstExport(((InstalledLicenceBase)ClientContext.Current.InstalledLicence).Country);

			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.ValidationEcritures,
				valeurDroit);
		}

		private static void DesactiverDroitArmoireGED(bool prestataires)
		{
			// The GED cabinet link is removed when the providers flag is false, and left alone
			// otherwise.
			if (!prestataires)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.AccesArmoireGED, false);
			}
		}
		
		private static void DesactiverDroitSuppressionExerciceArchive(bool prestataires)
		{
			// It only switches the right off. When prestataires is true, SupprimerExercice is not
			// touched.
			if (!prestataires)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SupprimerExercice, false);
			}
		}

		private static void DesactiverDroitOngletsEtatsFinanciers(string categorieRevenu)
		{
			// This reads the simulator composite, which MettreAJourDroitSimulateurFiscalSocial
			// writes, so the result depends on whether that method has already run.
			var resultatsSimulateurFiscalSocial = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ResultatsSimulateurFiscalSocial);
			if (resultatsSimulateurFiscalSocial)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsLiassesFiscales, false);
			}

			// Example: with categorieRevenu "BA" and the simulator off, only ResultatsJuridique is
			// disabled and the tax-return tab is left as is. With the simulator on, both tabs are
			// disabled for any category. The comparison is ordinal, so it is case-sensitive.
			if (resultatsSimulateurFiscalSocial || string.Equals(categorieRevenu, "BA", StringComparison.Ordinal))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsJuridique, false);
			}
		}

		private void MettreAJourDroitFicheTiers(bool dansEtalon)
		{
			// It loads the preference summary for the current dossier id on each call. The other
			// preference-based methods here load it again themselves.
			var resultPrefGenerales = ContexteInstance.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
			var identifiantFonctionnalite = IdentifiantsFonctionnalites.Parametres.ParametresFicheTiers;
			// It writes to the same identifier whose Droit value it reads, combining that value
			// with the conditions below.
			var valeurDroit = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresFicheTiers)
			             && resultPrefGenerales.IsSuccess
			             && ((resultPrefGenerales.Value.GestTiers.HasValue) && (resultPrefGenerales.Value.GestTiers.Value))
						 && (!dansEtalon || EtalonRules.EstDossierStandard(EntreeComptaUIContext.DefaultContext.CodeDossier));

			FunctionManagerHelper.MiseAJourFonction(identifiantFonctionnalite, valeurDroit);
		}

		private static void MettreAJourDroitCollecteAnalytique(bool etalonAnalytiqueActive)
		{
			// Because & binds tighter than ||, this reads as AnalytiqueEtiquette ||
			// (CollecteAnalytique & etalonAnalytiqueActive). The non-short-circuit & still calls
			// Droit for CollecteAnalytique, but only when the first Droit call is false.
			var valeurDroit = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette)
			                  || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Analytique.CollecteAnalytique) & etalonAnalytiqueActive;
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.GestionCollecteAnalytique, valeurDroit);
		}

		/// <summary>
		/// Met à jour le site du comptable en fonction du contenu renseigné dans les données diverses.
		/// </summary>
		private static void MettreAJourDroitSiteDuComptable()
		{
			var urlSiteDuComptable = InfosDiversesMenu.Instance.UrlSiteDuComptable;
			// The composite follows the accountant-site URL held in InfosDiversesMenu and is
			// switched on or off on every call.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SiteDuComptable, urlSiteDuComptable.IsNotNullOrEmpty());
		}

		private static void DesactiverDroitSauvegardeRemontee(
			bool dossierComptaCentre,
			bool premiereInstance,
			bool estPrestataire,
			Dossier dossier)
		{
			// Since && binds tighter than ||, this means: compta-centre dossier, OR (not a
			// provider AND a non-null dossier that DossierRules.EstDossierGC accepts). The null
			// check keeps a null dossier from reaching EstDossierGC.
			if (dossierComptaCentre || !estPrestataire && dossier != null && DossierRules.EstDossierGC(dossier))
			{
				// In that case, all seven save, upload, e-mail, auto-save, delete and
				// save-settings functions are disabled together.
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegarderDossier, false);
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.RemonterDossier, false);
				FunctionManagerHelper.MiseAJourFonction(
					IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmail,
					false);
				FunctionManagerHelper
					.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmailSupport, false);
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeAutomatique, false);
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SupprimerDossier, false);
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.ParametrerSauvegarde, false);
			}

			// Upload is also disabled on its own whenever this is not the first instance, whatever
			// the result of the test above.
			if (!premiereInstance)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.RemonterDossier, false);
			}
		}

		private static void DesactiverDroitProduitsEIC(bool lienCotTnsActive, bool lienDematExpertActive, bool lienSageExpertActive, bool lienTVSExpertActive, bool lienYoozActive, bool prestataires)
		{
			// Each product-link flag that is false disables its own link. Flags that are true
			// leave their link as it is.
			if (!lienCotTnsActive)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CotTNS, false);
			}

			if (!lienDematExpertActive)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.DematExpert, false);
			}

			if (!lienSageExpertActive)
			{
				// The Sage Scanfact interface can be disabled here or by the prestataires test at
				// the end. Either false flag is enough.
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSageScanfact, false);
			}

			if (!lienTVSExpertActive)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.TVSExpert, false);
			}

			if (!lienYoozActive)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceYooz, false);
			}

			if (!prestataires)
			{
				// This is a second condition on the same Sage Scanfact interface, based on the
				// providers flag.
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSageScanfact, false);
			}
		}

		private static void DesactiverDroitIsacotis()
		{
			// When the simulator composite is on, the Isacotis link is disabled. Otherwise it is
			// left unchanged.
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ResultatsSimulateurFiscalSocial))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.Isacotis, false);
			}
		}

		private static void DesactiverDroitApresMigrationOnPremiseversLive()
		{
			// Fetches the encrypted external access from the intermediation platform service.
			var result = ServiceProviderHelper<IPlateformeIntermediationService>.Instance.ObtenirAccesExterneChiffre();
			// Closing is blocked, and the non-billing-company rights are applied, only when the
			// call succeeds with a value whose EstActif is false. A failure or a null value leaves
			// every right unchanged.
			if (result.IsSuccessAndNotNull && !result.Value.EstActif)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.Cloturer, false);
				MettreAJourDroitsEntrepriseNonFacturante();
			}
		}
		
		private static void MettreAJourDroitTravauxSimulationEmprunt()
		{
			// Both rights are read before any write, because the next call overwrites
			// SimulationEmprunt itself.
			var simulationEmprunt = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Emprunts.SimulationEmprunt);
			var empruntsEtiquette = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette);

			// Example: simulationEmprunt true and empruntsEtiquette false set SimulationEmprunt to
			// false and TravauxSimulationEmprunt to true. With both true, the reverse happens. The
			// two outcomes never both end up true.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Modules.Emprunts.SimulationEmprunt,
				simulationEmprunt && empruntsEtiquette);

			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.TravauxSimulationEmprunt,
				simulationEmprunt && !empruntsEtiquette);
		}

		private static void MettreAJourDroitAssociationDocEcritureGEF()
		{
			var idDomaine = EntreeComptaUIContext.DefaultContext.IdDomaine;
			// The composite is true only when the context domain id equals one of the six values
			// listed, and false for every other domain.
			var temporaire = idDomaine.Equals(5525) || idDomaine.Equals(8105) || idDomaine.Equals(16039) || idDomaine.Equals(8887) || idDomaine.Equals(11426) || idDomaine.Equals(5585);

			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.LienGEFCF5962, temporaire);
		}

		private void DesactiverDroitParametresPlanComptableMultilingue()
		{
			var resultPrefGenerales = ContexteInstance.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
			// Multilingual counts as false if the load fails, the summary is null, or the flag is
			// null.
			var multilingue = resultPrefGenerales.IsSuccess && resultPrefGenerales.Value != null && resultPrefGenerales.Value.PlanComptaMultilingue.HasValue ? resultPrefGenerales.Value.PlanComptaMultilingue.Value : false;
			// It only switches the right off. A multilingual dossier keeps the previous value of
			// the setting right.
			if (!multilingue)
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptableMultilingue, false);
			}
		}

		private static void DesactiverDroitParametresSaisieLiesDossier()
		{
			// This depends on the current user-linked input-settings right. If
			// DesactiverDroitParametresSaisieLiesUtilisateur has already run and switched that
			// off, the dossier-linked settings are switched off as well.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesDossier, false);
			}
		}
		
		private static void DesactiverDroitModelesEcrituresClassique()
		{
			// Classic entry templates are only dropped when neither entry by document nor entry by
			// slip is allowed.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisiePiece)
			    && !ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ModelesEcrituresClassique, false);
			}
		}
		
		private static void DesactiverDroitImmobilisations(string categorieRevenu)
		{
			// DPI tracking is disabled for every income category other than exactly "BA",
			// including a null category. The comparison is ordinal and case-sensitive.
			if (!string.Equals(categorieRevenu, "BA", StringComparison.Ordinal))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSuiviDPI, false);
			}
		}
		
		private static void DesactiverDroitParametresSaisieLiesUtilisateur()
		{
			// This uses the same test as the entry templates: no document entry and no slip entry.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisiePiece)
			    && !ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau))
			{
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur, false);
			}
		}

		private void MettreAJourDroitEditionReglementsFournisseurs()
		{
			// The default is false, so a user with neither payment right gets no supplier-payment
			// composite.
			var valeurDroit = false;

			// The advanced right is enough on its own and avoids loading the preferences.
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Tiers.CreerModifierReglementsAvance))
			{
				valeurDroit = true;
			}
			else if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Tiers.CreerModifierReglements))
			{
				var resultPrefGenerales = ContexteInstance.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
				// The ternary applies to the whole && test. A failed load or a null GestTiers
				// gives false, and otherwise the GestTiers value is used.
				valeurDroit = resultPrefGenerales.IsSuccess && resultPrefGenerales.Value.GestTiers.HasValue ? resultPrefGenerales.Value.GestTiers.Value : false;
			}

			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.ReglementFournisseur,
				valeurDroit);
		}

		private void MettreAJourDroitSimulateurFiscalSocial(string categorieRevenu, bool estPrestataire)
		{
			// The simulator preference stays false if the load fails or the flag is null.
			var simulateurFiscal = false;
			var resultPrefGenerales = ContexteInstance.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
			if (resultPrefGenerales.IsSuccess)
			{
				if (resultPrefGenerales.Value.SimulateurFiscal.HasValue)
				{
					simulateurFiscal = resultPrefGenerales.Value.SimulateurFiscal.Value;
				}
			}
			// DroitsRules.EstSimulateurFiscalActif combines the BA and BIC simulator rights with
			// the preference, the income category and the provider flag.
			var valeurDroit = DroitsRules.EstSimulateurFiscalActif(
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA),
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC),
				simulateurFiscal,
				categorieRevenu,
				estPrestataire);

			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.ResultatsSimulateurFiscalSocial,
				valeurDroit);
		}

		private static void MettreAJourDroitGestionTVA(bool dossierGereTVA)
		{
			// VAT management needs both a dossier that handles VAT and the VAT label right.
			var valeurDroit = dossierGereTVA && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.TVA.TVAEtiquette);
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.GestionTVA, valeurDroit);
		}

		private static void MettreAJourDroitAssistanceADistance(bool produitBlanc)
		{
			// Assistance is the inverse of the white-label flag: a white-label product never gets
			// it.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AssistanceADistance, !produitBlanc);
		}
		
		private static void MettreAJourDroitStocks(bool prestataires)
		{
			// The BellatroStock block needs the providers flag plus at least one of the six detailed
			// stock edition rights.
			var etiquetteDroitStocksEditionsBellatroStock = prestataires && (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsValorises)
			                                                            || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAvanceTerre)
			                                                            || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxIndividualises)
			                                                            || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxGroupes)
			                                                            || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsPorcins)
																		|| ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsProduitsRecoltes));

            // La gestion de l'étiquette 'Ensemble des états BellatroStock' est la gestion du bloc 'Editions, Avance terre, animaux, porcins, produits et récoltés'
            FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.StocksEditionsBellatroStock,
				etiquetteDroitStocksEditionsBellatroStock);

			// La fonction est présente dans le bloc 'Editions, Avance terre, animaux, porcins, produits et récoltés'
			if (!prestataires || !etiquetteDroitStocksEditionsBellatroStock)
			{
				// In effect, this runs whenever the BellatroStock block is off, which covers every
				// case where prestataires is false.
				FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksAssolementInventaire, false);
			}

			// The simple and the BellatroStock edition labels exclude each other. The simple one
			// applies only when the detailed block is off and the basic StocksEditions right is
			// present.
			var etiquetteDroitStocksEditionsEtiquetteSimple = !etiquetteDroitStocksEditionsBellatroStock
			                                                  && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditions);
			// Example: with the block off and StocksEditions granted, the simple label is true and
			// the complex label is false.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.StocksEditionsEtiquetteSimple,
				etiquetteDroitStocksEditionsEtiquetteSimple);

			// The complex label always takes the same value as the BellatroStock block.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.StocksEditionsEtiquetteComplexe,
				etiquetteDroitStocksEditionsBellatroStock);


			//Indépendement du produit, on active le bloc déclôture "Etat des entreprises relevant d'un régime réel d'imposition..." si on a le droit d'utiliser la déclôture automatique
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.DeclotureImmo,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Cloture.DeclotureAutomatique));
			// Both déclôture composites follow the same DeclotureAutomatique right.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.DeclotureStock,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Cloture.DeclotureAutomatique));
		}
		
		private static void MettreAJourDroitDeclotureTVA()
		{
			// Cancelling a teletransmission follows the VAT déclôture right.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.AnnulerTeletransmission,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Cloture.DeclotureTVA));
		}
		
		private static void MettreAJourDroitTypeConvention()
		{
			// The convention-type composite follows the partner-entry settings right.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.TypeConvention,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.SaisiePartenaires));
		}

		private static void MettreAJourDroitSuppressionDonneesModule()
		{
			// Cancelling module data deletion is only possible when the user is inside a dossier.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.AnnulerSuppressionDonneesModule,
				ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EstEntreeDossier));
		}

		private static void MettreAJourDroitRubanSupport(bool EstVisible)
		{
			var dansSupport = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Divers.Support);
			// The ribbon is only written while it reads false, so this call can switch it on but
			// never off. Example: once it is true, a later call with EstVisible false leaves it
			// true.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanSupport))
			{
				FunctionManagerHelper.MiseAJourFonction(
					IdentifiantsFonctionnalites.Composites.RubanSupport, 
					dansSupport && EstVisible);
			}
		}
		
		private static void MettreAJourDroitRubanAdministration(bool EstVisible)
		{
			var dansAdministration = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationEtiquette);
			// The same one-way rule applies as for the Support ribbon, based on the administration
			// label right.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanAdministration))
			{
				FunctionManagerHelper.MiseAJourFonction(
					IdentifiantsFonctionnalites.Composites.RubanAdministration, 
					dansAdministration && EstVisible);
				// The scheduled-task rights are refreshed only in this branch, when the
				// administration ribbon was false before the update.
				MettreAJourDroitTachesPlanifiees();
			}
		}

		private static void MettreAJourDroitRubanConception(bool EstVisible)
		{
			var dansConception = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.ConceptionEtiquette);
			// The same one-way rule applies, based on the design label right.
			if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanConception))
			{
				FunctionManagerHelper.MiseAJourFonction(
					IdentifiantsFonctionnalites.Composites.RubanConception,
					dansConception && EstVisible);
			}
		}

		private static void MettreAJourDroitParametrageStockAppro(bool existeDossierEtalonStockNonStandard)
		{
			var etiquetteDroitStocksParametres = ManagerDroitsCompta.Droit(
					IdentifiantsFonctionnalites.Modules.Stocks.StocksParametres);
			// Stock and supply settings need the stock settings right and must not be used when a
			// non-standard stock reference dossier exists.
			FunctionManagerHelper.MiseAJourFonction(
				IdentifiantsFonctionnalites.Composites.ParametrageStockAppro,
				etiquetteDroitStocksParametres && !existeDossierEtalonStockNonStandard);
		}
        #endregion
    }
}
