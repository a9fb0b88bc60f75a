/*
 * Runs the poste-serveur transfer jobs started from the command line: sending or receiving
 * dossiers, integrating one dossier package, automatic integration, reception through the web
 * transfer portal, sending or receiving updates, and preparing a dossier package. It also changes
 * the display settings of three warning messages. Each public entry point first checks the
 * dossier-location ini through TransfPSHelper and returns early if that check fails. It then reads
 * LigneCommandeParametres.Default and the post's preferences, fills a parameter object (the
 * private Initialiser and Determiner helpers do this for several entry points), and hands it to
 * GestionTransfPS or GestionTransfMaJ. It may then mail the report and write a history entry
 * through the AlimenterRapport helpers. The static SauvegardeHelper properties are set before each
 * transfer call, and most paths end by swapping the result for a fresh one whose Value is
 * GoConnect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.Menus;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	/// <summary>
	/// Classe d'entraide en ligne de commande au traitement transfert PS
	/// </summary>
	public static class TransfPSLigneCommandeHelper
	{
		/// <summary>
		/// Initialiser valeur parametre action
		/// </summary>
		/// <param name="parametreAction">parametreAction</param>
		/// <param name="pref">pref</param>
		/// <returns>BusinessResult</returns>
		private static BusinessResult InitialiserValeurParametreAction(TransfPSParametreAction parametreAction, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS pref)
		{
			// Only the dossier-type loading below can add violations to br, so the returned result
			// reflects that step alone.
			BusinessResult br = new BusinessResult();

			// CodeCollaborateur / WindowsMode
			parametreAction.CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login;
			// Every command-line entry point in this class sets WindowsMode to false on its
			// parameter object.
			parametreAction.WindowsMode = false;

			// DemandeSauvegarde
			parametreAction.DemandeSauvegarde = true;

			// Creation rapport
			if (Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.CreerRapport == true)
			{
				// Runs only when CreerRapport is exactly true; null or false leaves the path
				// untouched. InitialiserEnvoiMail later resets this same property anyway.
				parametreAction.CheminRepertoireRapport = TransfertPSRules.ObtientCheminAccesFichierRapport(Path.GetDirectoryName(SetupParameters.Default.Client.ApplicationParamsDirectoryPath));
			}

			// Frequence AutoMaJ
			if (Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DifferenceMaJ.HasValue)
			{
				// Copied only when the command line supplies it; otherwise the parameter object
				// keeps its own default.
				parametreAction.DifferenceMaJ = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DifferenceMaJ.Value;
			}

			// A non-empty TypesDossier string on the command line takes precedence;
			// pref.SvgDossiers is the fallback.
			if (!string.IsNullOrEmpty(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.TypesDossier))
			{
				BusinessResult<TypeDossierSauvegarde> brTypeDoss = TypeDossierSauvegardeHelper.ChargeTypesDossier(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.TypesDossier);
				// br starts empty, so after this merge br.IsSuccess is decided by brTypeDoss
				// alone.
				br.Merge(brTypeDoss);

				if (br.IsSuccess)
				{
					// The type is assigned only on success, so a parse failure leaves the earlier
					// TypeDossier in place and reports the error.
					parametreAction.DossiersVises.TypeDossier = brTypeDoss.Value; // TypeDossier
				}
			}
			else
			{
				// Same loading path as above, but fed from the preference string instead of the
				// command line.
				BusinessResult<TypeDossierSauvegarde> brTypeDoss = TypeDossierSauvegardeHelper.ChargeTypesDossier(pref.SvgDossiers);
				br.Merge(brTypeDoss);

				if (br.IsSuccess)
				{
					parametreAction.DossiersVises.TypeDossier = brTypeDoss.Value; // TypeDossier
				}
			}

			// SvgSeulementDossiersModifiesDepuisDernSvg
			parametreAction.DossiersVises.DossiersModifiesSuiteDernierTransfert = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DossiersModifies;

			// SvgDossiersAvecDmdTrvPoste
			parametreAction.DossiersVises.DossiersDemandePoste = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DossiersDemandePoste;

			// SvgDossiersAvecDmdTrvBureau
			parametreAction.DossiersVises.DossiersDemandeBureau = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DossiersDemandeBureau;

			// SvgDossiersAvecDmdTrvAtelier
			parametreAction.DossiersVises.DossiersDemandeAtelier = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.DossiersDemandeAtelier;

			// The four command-line flags are nullable, and null means the flag was not supplied.
			// Each null flag is then filled from the preferences.
			if (!parametreAction.DossiersVises.DossiersModifiesSuiteDernierTransfert.HasValue)
			{
				// The preference value is copied as is, so it stays null if the preference is also
				// null.
				parametreAction.DossiersVises.DossiersModifiesSuiteDernierTransfert = pref.DossiersModifies;
			}

			// The three demand flags come from the preference list of work types. For example,
			// with the flags absent and DossiersAvecDmdTrv = [Poste, Atelier], Poste becomes true,
			// Bureau false and Atelier true.
			if (!parametreAction.DossiersVises.DossiersDemandePoste.HasValue && pref.DossiersAvecDmdTrv != null)
			{
				// If DossiersAvecDmdTrv is null, none of these three branches runs and the absent
				// flags stay null.
				parametreAction.DossiersVises.DossiersDemandePoste = (pref.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Poste));
			}

			if (!parametreAction.DossiersVises.DossiersDemandeBureau.HasValue && pref.DossiersAvecDmdTrv != null)
			{
				parametreAction.DossiersVises.DossiersDemandeBureau = (pref.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Bureau));
			}

			if (!parametreAction.DossiersVises.DossiersDemandeAtelier.HasValue && pref.DossiersAvecDmdTrv != null)
			{
				parametreAction.DossiersVises.DossiersDemandeAtelier = (pref.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Atelier));
			}

			// The result holds only the dossier-type violations; the caller merges it and tests
			// IsSuccess before launching the transfer.
			return br;
		}

		/// <summary>
		/// Initialiser valeur parametre reception
		/// </summary>
		/// <param name="parametreReception">parametreReception</param>
		/// <param name="pref">pref</param>
		/// <returns>BusinessResult</returns>
		private static BusinessResult InitialiserParametreReception(TransfPSParametreReception parametreReception, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS pref)
		{
			// br never receives a violation here, so this helper always returns a successful
			// result.
			BusinessResult br = new BusinessResult();

			// A null IntegrationDirecteDossiers preference counts as false.
			parametreReception.IntegrationDirecte = (pref.IntegrationDirecteDossiers.HasValue && pref.IntegrationDirecteDossiers.Value);

			// The "ServeurSource" flag comes first. SauvegardeDossiers.NomServeurAutre is used
			// only if the flag is missing or whitespace.
			string nomServeurAutreLigneCommande = CommandLineHelper.GetValueFlag("ServeurSource");

			if (string.IsNullOrWhiteSpace(nomServeurAutreLigneCommande))
			{
				nomServeurAutreLigneCommande = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.NomServeurAutre;
			}

			if (!string.IsNullOrWhiteSpace(nomServeurAutreLigneCommande))
			{
				// If both sources are blank, NomServeurSource keeps whatever value the parameter
				// object already had.
				parametreReception.NomServeurSource = nomServeurAutreLigneCommande;
			}

			return br;
		}

		/// <summary>
		/// Initialiser valeur parametre envoi
		/// </summary>
		/// <param name="parametreEnvoi">parametreEnvoi</param>
		/// <param name="pref">pref</param>
		/// <returns>BusinessResult</returns>
		private static BusinessResult InitialiserValeurParametreEnvoi(TransfPSParametreEnvoi parametreEnvoi, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS pref)
		{
			// The object's current NomServeurAutre is passed as the last fallback. With
			// estTransfertDossier true, DeterminerNomServeurAutre adds no error, so the result
			// returned below carries only the resolved name.
			BusinessResult<string> brNomServeurAutre = DeterminerNomServeurAutre(parametreEnvoi.NomServeurAutre, true, true);

			// false selects SauvegardeDossiers.Destination; pref.LieuSvg decides only when that
			// command-line value is empty.
			parametreEnvoi.DestinationTransfert = DeterminerDestinationTransfert(pref.LieuSvg, false);
			// The name is assigned even when empty, replacing the value that was passed in as the
			// fallback.
			parametreEnvoi.NomServeurAutre = brNomServeurAutre.Value; // Nom serveur distant

			return brNomServeurAutre;
		}

		/// <summary>
		/// Initialiser envoi Mail
		/// </summary>
		/// <param name="parametres">parametres</param>
		/// <returns>System.Nullable bool</returns>
		private static System.Nullable<bool> InitialiserEnvoiMail(TransfPSParametreAction parametres)
		{
			// CreerRapport is nullable; only true both creates a report path and makes the caller
			// send the mail.
			System.Nullable<bool> envoiMail = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.CreerRapport;
			// The path is reset before the check, so it ends up empty unless CreerRapport is true.
			// This overrides what InitialiserValeurParametreAction may have set.
			parametres.CheminRepertoireRapport = string.Empty;

			if (envoiMail == true)
			{
				parametres.CheminRepertoireRapport = TransfertPSRules.ObtientCheminAccesFichierRapport(Path.GetDirectoryName(SetupParameters.Default.Client.ApplicationParamsDirectoryPath));
			}

			// Callers keep this value and call EnvoyerEMail only when it is true.
			return envoiMail;
		}
		
		/// <summary>
		/// Déterminer le nom du serveur "Autre" à l'aide de la ligne de commande,
		/// le répertoire services, immédiat ou préférences postes
		/// </summary>
		/// <param name="nomServeurPreference">nomServeurPreference</param>
		/// <param name="estTransfertDossier">estTransfertDossier</param>
		/// <param name="estEnvoi">estEnvoi</param>
		/// <returns>Lanlavik.Data.BusinessResult<string></returns>
		private static BusinessResult<string> DeterminerNomServeurAutre(string nomServeurPreference, bool estTransfertDossier, bool estEnvoi)
		{
			// The value is resolved in three steps: the "ServeurSource" flag, then the
			// command-line NomServeurAutre of the dossier or update section, then
			// nomServeurPreference.
			BusinessResult<string> nomServeurAutre = new BusinessResult<string>();

			nomServeurAutre.Value = CommandLineHelper.GetValueFlag("ServeurSource");

			// Only IsNullOrEmpty is tested here, so a whitespace-only flag counts as supplied.
			// InitialiserParametreReception treats it as missing.
			if (string.IsNullOrEmpty(nomServeurAutre.Value))
			{
				if (estTransfertDossier)
				{
					// Dossier transfers read the SauvegardeDossiers section; update transfers read
					// the MaJs section below.
					nomServeurAutre.Value = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.NomServeurAutre;
				}
				else
				{
					nomServeurAutre.Value = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.MaJs.NomServeurAutre;
				}

				if (string.IsNullOrEmpty(nomServeurAutre.Value))
				{
					// The preference is consulted only when both command-line sources are empty.
					nomServeurAutre.Value = nomServeurPreference;
				}
			}

			// If every source is empty, the result stays successful with an empty or null Value,
			// except in the case below.
			if (string.IsNullOrEmpty(nomServeurAutre.Value))
			{
				// An error is added only when estEnvoi is true and estTransfertDossier is false,
				// i.e. for an update send with no resolvable name.
				if (estEnvoi && !estTransfertDossier)
				{
					nomServeurAutre.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurInaccessible, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurReceptionSVGServeurSource");
				}
			}

			return nomServeurAutre;
		}

		/// <summary>
		/// Déterminer la destination transfert
		/// </summary>
		/// <param name="typeServeur">typeServeur</param>
		/// <param name="estTransfertMAJ">estTransfertMAJ</param>
		/// <returns>DestinationTransfert</returns>
		private static DestinationTransfert DeterminerDestinationTransfert(System.Nullable<TypeServeur> typeServeur, bool estTransfertMAJ)
		{
			// Defaut is returned when neither the command line nor typeServeur gives a
			// destination.
			DestinationTransfert destinationTransfert = DestinationTransfert.Defaut;

			string valeur = string.Empty;

			if (estTransfertMAJ)
			{
				// For update transfers the command-line MaJs.Source is read; for dossier transfers
				// SauvegardeDossiers.Destination is read.
				valeur = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.MaJs.Source;
			}
			else
			{
				valeur = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.Destination;
			}

			// A non-empty command-line value wins over typeServeur. Otherwise, for example, Autre
			// gives AutreServeur, Local or Pas gives ServeurTransfert, and a null typeServeur
			// leaves Defaut.
			if (string.IsNullOrEmpty(valeur))
			{
				if (typeServeur.HasValue)
				{
					switch (typeServeur.Value)
					{
						case TypeServeur.Local:
						case TypeServeur.Pas:
							destinationTransfert = DestinationTransfert.ServeurTransfert;
							break;
						case TypeServeur.Autre:
							destinationTransfert = DestinationTransfert.AutreServeur;
							break;
						default:
							destinationTransfert = DestinationTransfert.Defaut;
							break;
					}
				}
			}
			else
			{
				// The command-line text is converted to a DestinationTransfert value through
				// EnumHelper.
				destinationTransfert = EnumHelper.GetValueOfEnum<DestinationTransfert>(valeur);
			}

			return destinationTransfert;
		}

		/// <summary>
		/// Alimente le rapport de traitement si erreur lors du transfert
		/// </summary>
		/// <param name="br">br</param>
		/// <returns>BusinessResult</returns>
		private static BusinessResult AlimenterRapportTraitementErreurTransfertDossier(BusinessResult br)
		{
			BusinessResult result;
			// A history entry is written only for error-level violations; a null br or a
			// warnings-only br gives an empty successful result.
			if (br != null && br.HasViolations(BusinessViolationLevel.Error))
			{
				//Alimentation du rapport
				RapportTransfertDossier rapportTransfert = new RapportTransfertDossier()
				{
					IdTransfert = Guid.NewGuid().ToString("D"),
					EtatTraitement = Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EtatTraitement.Erreur,
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossiers", System.Globalization.CultureInfo.CurrentUICulture),
					ProcedureTransfert = ProcedureTransfert.SVGCommande,
					CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
					NomPoste = System.Environment.MachineName
				};

				// Every violation message, not only errors, is joined one per line into the report
				// text.
				StringBuilder builder = new StringBuilder();

				foreach (BusinessViolation violation in br.AllViolations())
				{
					builder.AppendLine(violation.Message);
				}

				rapportTransfert.Rapport = builder.ToString();

				// The service's result is returned so the caller can merge any failure to write
				// the history.
				result = ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapportTransfert);
			}
			else
			{
				result = new BusinessResult();
			}
			return result;
		}

		/// <summary>
		/// Alimente le rapport de traitement si erreur lors du transfert
		/// </summary>
		/// <param name="br">br</param>
		/// <returns>BusinessResult</returns>
		private static BusinessResult AlimenterRapportTraitementErreurTransfertMAJ(BusinessResult br)
		{
			BusinessResult result;
			// Same gate as the dossier variant: a null br or no error-level violation writes
			// nothing.
			if (br != null && br.HasViolations(BusinessViolationLevel.Error))
			{
				//Alimentation du rapport
				RapportTransfertMAJ rapportTransfert = new RapportTransfertMAJ()
				{
					IdTransfert = Guid.NewGuid(),
					EtatTraitement = Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EtatTraitement.Erreur,
					Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertMiseAJour", System.Globalization.CultureInfo.CurrentUICulture),			
					CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
					NomPoste = System.Environment.MachineName
				};

				// The report fills Commentaire instead of Rapport and sets no ProcedureTransfert,
				// unlike the dossier report.
				StringBuilder builder = new StringBuilder();

				foreach (BusinessViolation violation in br.AllViolations())
				{
					builder.AppendLine(violation.Message);
				}

				rapportTransfert.Commentaire = builder.ToString();

				// The history is written through MajHistoriqueTransfertMAJ, the update counterpart
				// of MajHistoriqueTransfert.
				result = ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfertMAJ(rapportTransfert);
			}
			else
			{
				result = new BusinessResult();
			}
			return result;
		}

		/// <summary>
		/// Déclenche la gestion des messages d'avertissement non affichés
		/// Lorsqu'un paramètre est à <c>true</c> le message est géré une fois (on ne le réaffichera plus),
		/// Lorsqu'un paramètre est à <c>false</c> le message n'est jamais affiché à l'avenir,
		/// Lors d'une <c>null</c> le message n'est pas modifié.
		/// Fonction utilisée en ligne de commande.
		/// </summary>
		/// <param name="afficherTousMessages">afficherTousMessages</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult GestionMessagesAvertissements(bool afficherTousMessages)
		{
			// The single flag is applied to all three messages, so no message is left unchanged by
			// this overload.
			return GestionMessagesAvertissements(afficherTousMessages, afficherTousMessages, afficherTousMessages);
		}

		/// <summary>
		/// Gestion messages avertissements
		/// </summary>
		/// <param name="messageDossierCopie">messageDossierCopie</param>
		/// <param name="messageSVGSortieAppli">messageSVGSortieAppli</param>
		/// <param name="messageLibelleDifferent">messageLibelleDifferent</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult GestionMessagesAvertissements(bool? messageDossierCopie, bool? messageSVGSortieAppli, bool? messageLibelleDifferent)
		{
            // Only the first message reports a result; the two interop calls return nothing that
            // is merged.
            BusinessResult result = new BusinessResult();
			// The interop sender is disposed when the block ends, after both interop calls.
			using (COApplicationInteropServiceSender interopService = new COApplicationInteropServiceSender())
			{
				// A null argument skips that message, leaving its current setting as it is.
				if (messageDossierCopie.HasValue)
				{
					result.Merge(AfficherMessageAvertissement(messageDossierCopie.Value)); // La gestion doit se faire sur le contexte, depuis l'IHM bouton secondaire
				}
				if (messageSVGSortieAppli.HasValue)
				{
					interopService.GererAffichageMessageSVGSortieAppli(messageSVGSortieAppli.Value); // La gestion doit se faire en interop, prise en compte immédiate
				}
				if (messageLibelleDifferent.HasValue)
				{
					interopService.GererAffichageMessageLibelleDifferent(messageLibelleDifferent.Value); // La gestion doit se faire en interop, prise en compte immédiate
				}
			}
			return result;
		}


		/// <summary>
		/// Afficher le message avertissement
		/// </summary>
		/// <param name="value">La valeur du booleen pour savoir si l'on affiche</param>
		private static BusinessResult AfficherMessageAvertissement(bool value)
		{
			//Chargement du UIContext
			BusinessResult result = new BusinessResult();
			// The default context is cloned and the clone is submitted through TryChangeContext,
			// instead of the default context being edited in place.
			EntreeComptaUIContext clone = UIContextBase<EntreeComptaUIContext>.DefaultContext.Clone();
			clone.AfficherMessageAvertissement = value;
			// If TryChangeContext refuses the change, its violations reach the caller through
			// result.
			result.Merge(EntreeComptaUIContext.TryChangeContext(clone));
			
			return result;
		}

		/// <summary>
		/// Transferts the dossiers.
		/// </summary>
		/// <returns>
		/// Retourne un BusinessResult.
		/// </returns>
		public static BusinessResult<AfterDomainIsSelectedResult> TransfertDossiers()
		{
			// Early returns keep Value None. Paths that end through the finally block return
			// GoConnect.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			GestionTransfPS gestionTransfPrepSauvTransfRec = null;

			#region load gestion des licences
			// The licence check runs first, and each later setup step runs only while the result
			// is still successful.
			result.Merge(LicenceHelperClient.ControlerEtMAJLicencePoste(ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide));
			#endregion

			#region load parametre systeme
			if (result.IsSuccess)
			{
				result.Merge(PlateformeIntermediationHelperClient.MAJSecretDomaine());
			}
			#endregion

			#region Vérification existance fichier
			if (result.IsSuccess)
			{
				// The ini check is skipped if the licence or secret step failed.
				BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
				result.Merge(brfichierIni);

				// If the ini is absent, DonneeIntrouvable is added even when the call itself
				// succeeded. If the call failed, only its own violations remain.
				if (!result.IsSuccess || !brfichierIni.Value)
				{
					if (!brfichierIni.Value)
					{
						// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
						result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
					}
				}
			}

			// Any failure before the transfer writes a dossier-transfer history entry and returns
			// Value None.
			if (!result.IsSuccess)
			{
				result.Merge(AlimenterRapportTraitementErreurTransfertDossier(result));
				return result;
			}
			#endregion

			#region Lancement du traitement

			// Preferences must be loaded through InitPrefTransfPS before PrefTransfPS is read by
			// the Initialiser helpers below.
			gestionTransfPrepSauvTransfRec = new GestionTransfPS();

			#region Chargement de la gestion du transfert PS pour l'IHM

			// Charger le service Transfert PS
			result.Merge(gestionTransfPrepSauvTransfRec.InitPrefTransfPS());

			// A preference loading failure adds an integration error, writes history and returns
			// Value None.
			if (!result.IsSuccess)
			{
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionSauvegardePourIntegration");
				result.Merge(AlimenterRapportTraitementErreurTransfertDossier(result));
				return result;
			}
			#endregion

			// Assigned in the finally block from the gathered result and read after it.
			BusinessResult resultatTransfert = null;

			try
			{
				#region Exécution du traitement avec les règles

				System.Nullable<bool> envoiMail = new Nullable<bool>();

				// An empty TypeTraitement or "envoi" (any case) selects the send branch; any other
				// text, such as "reception", selects reception.
				if (string.IsNullOrWhiteSpace(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.TypeTraitement) || Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.SauvegardeDossiers.TypeTraitement.Equals("envoi", StringComparison.OrdinalIgnoreCase))
				{
					// Dans le 1er cas : le type de traitement n'est pas renseigné, il s'agit du transfert classique par défaut (Transfert Envoi).
					// Dans le 2ème cas : traitement Transfert Envoi

					TransfPSParametreEnvoi parametreTransfEnvoi = new TransfPSParametreEnvoi();

					// Valeur des différentes options dans le catalogue
					result.Merge(InitialiserValeurParametreAction(parametreTransfEnvoi, gestionTransfPrepSauvTransfRec.PrefTransfPS));

					// Valeur des différentes envoi dans le catalogue
					result.Merge(InitialiserValeurParametreEnvoi(parametreTransfEnvoi, gestionTransfPrepSauvTransfRec.PrefTransfPS));

					// Générer le rapport
					envoiMail = InitialiserEnvoiMail(parametreTransfEnvoi);

					// The send runs only if both Initialiser steps succeeded; dossier-type parse
					// errors stop it here.
					if (result.IsSuccess)
					{
						// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
						SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;

						// Transfert d'envoie des dossiers
						result.Merge(gestionTransfPrepSauvTransfRec.SauvegardeEnvoiTousLesDossiersSansSuivi(parametreTransfEnvoi));
					}
				}
				else
				{
					// Traitement Transfert Réception

					TransfPSParametreReception parametreTransfric = new TransfPSParametreReception();

					// Valeur des différentes options parametreTransfric dans le catalogue
					result.Merge(InitialiserValeurParametreAction(parametreTransfric, gestionTransfPrepSauvTransfRec.PrefTransfPS));

					// Valeur des différentes réception parametreTransfric dans le catalogue
					result.Merge(InitialiserParametreReception(parametreTransfric, gestionTransfPrepSauvTransfRec.PrefTransfPS));

					// Générer le rapport
					envoiMail = InitialiserEnvoiMail(parametreTransfric);

					if (result.IsSuccess)
					{
						// Reception runs only when the Initialiser steps succeeded.
						result.Merge(gestionTransfPrepSauvTransfRec.SauvegardeReceptionTousLesDossiersSansSuivi(parametreTransfric));
					}
					
					// The returned value is taken before the finally block runs, so this return
					// gives the caller the error result with Value None. The finally block's
					// reassignment changes only the local variable.
					if(!result.IsSuccess)
					{
						result.Merge(AlimenterRapportTraitementErreurTransfertDossier(result));
						return result;
					}
				}

				// The mail follows a send whatever its outcome. After a reception it is reached
				// only on success, because of the return above.
				if (envoiMail.HasValue && envoiMail.Value)
				{
					result.Merge(gestionTransfPrepSauvTransfRec.EnvoyerEMail(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.DestinatairesEMail));
				}
				#endregion
			}
			catch (Exception ex)
			{
				// The exception becomes an error on the result, which resultatTransfert then
				// carries to the history step.
				Trace.Write(ex);
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMIntegration", ex.Message);
			}
			finally
			{
				if (!result.IsSuccess)
				{
					// Only the first entry of Violations is traced; the full list goes to the
					// history report.
					Trace.WriteLine("!!! Une exception est intervenue en traitement Maj pour les transferts (TransfertDossiers - finally) !!!", TraceLevel.Error);
					Trace.WriteLine(result.Violations[0].Message, TraceLevel.Error);
				}

				// The finally block replaces the result with a fresh GoConnect result, so every
				// error gathered above is dropped from what is returned; the gathered result is
				// kept aside first so the history report can still be written after this point,
				// while the reception branch records it itself and returns early.
				resultatTransfert = result;
				result = new BusinessResult<AfterDomainIsSelectedResult>();
				result.Value = AfterDomainIsSelectedResult.GoConnect;
			}
			#endregion
			// After the finally block the result has just been reset, so the errors of the send
			// branch are read from the result kept aside and their history entry is written here.
			if(!resultatTransfert.IsSuccess)
			{
				result.Merge(AlimenterRapportTraitementErreurTransfertDossier(resultatTransfert));
			}
			// Value is GoConnect here; only the history write can have added violations.
			return result;
		}

		/// <summary>
		/// Integration Dossier
		/// </summary>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<AfterDomainIsSelectedResult> IntegrationDossier()
		{
			// Starts as None. The ini failure path returns None; every other path returns
			// GoConnect from the finally block.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			// idTransfert keeps Guid.Empty until the command-line id is parsed, and the finally
			// block reports under whatever value it holds.
			Guid idTransfert = Guid.Empty;

			#region Vérification existance fichier
			// The ini check comes before anything else; failing it returns with no report and no
			// state change.
			BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
			result.Merge(brfichierIni);

			if (!result.IsSuccess || !brfichierIni.Value)
			{
				if (!brfichierIni.Value)
				{
					// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
					result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
				}
				return result;
			}
			#endregion

			#region Lancement du traitement
			// The package path on the command line is the file to integrate; its directory also
			// receives the end-of-process report.
			string cheminPaquet = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.Integration.CheminSauvegarde;
			string codeDossier = Lanlavik.Compta.LigneCommandeParametres.Default.Entree.Dossier;
			// This is the state written back to the server by the finally block once madjAfer is
			// set.
			TypeDossierTransfert etatActuelDossier = default(TypeDossierTransfert);
			string outputFolderPath = string.Empty;
			// madjAfer gates the server state update in the finally block and becomes true only
			// after the dossier information load succeeded.
			bool madjAfer = false;
			BusinessResult<InformationDossierBase> brInformationDossierBase = new BusinessResult<InformationDossierBase>();
			try
			{
				if (!string.IsNullOrEmpty(cheminPaquet))
				{
					// Set before validation, so even a path naming a missing file still gets a
					// report in its directory.
					outputFolderPath = Path.GetDirectoryName(cheminPaquet);
				}
				#region Contrôle des paramètres

				// An empty path or a file that does not exist stops processing with a command-line
				// error.
				if (string.IsNullOrEmpty(cheminPaquet) || !File.Exists(cheminPaquet))
				{
					result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ParamLigneCommandeIntegrationDossierIncorrecte");
				}
				else if (result.IsSuccess)
				{
					// A missing user adds an error but parsing continues; the IsSuccess test
					// before integration then skips the integration.
					if (ClientContext.Current.AuthenticatedUser == null)
					{
						result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ErreurLigneCommandeIntegrationDossierConfig");
					}

					string idTransfertDossier = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.IdTransfert;
					string typeTransfertDossier = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.TypeTransfert;

					// The dossier code, transfer id and transfer type are all required.
					if (string.IsNullOrEmpty(codeDossier) || string.IsNullOrEmpty(idTransfertDossier) || string.IsNullOrEmpty(typeTransfertDossier))
					{
						result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ErreurLigneCommandeIntegrationDossierConfig");
					}
					else
					{
						// Text that is not a valid Guid makes the Guid constructor throw
						// FormatException, which the catch below turns into an error.
						idTransfert = new Guid(idTransfertDossier);

						int typeTransfInt = -1;
						// Numeric text is mapped by enum value; anything else goes through
						// TypeDossierTransfertConverter by name.
						if (int.TryParse(typeTransfertDossier, out typeTransfInt))
						{
							etatActuelDossier = EnumHelper.GetValueOfEnum<TypeDossierTransfert>(typeTransfInt);
						}
						else
						{
							etatActuelDossier = TypeDossierTransfertConverter.GetEnumValue(typeTransfertDossier);
						}
						#endregion

						// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
						SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;

						#region Chargement Pref
						// A failed preference load is merged, which makes the integration below
						// skip.
						BusinessResult<CO_PrefTransfPS> brLoadPref = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();

						if (!brLoadPref.IsSuccess)
						{
							result.Merge(brLoadPref);
						}
						else
						{
							// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
							SauvegardeHelper.AjoutOuRemonteDocsAssocies = (brLoadPref.Value.SvgDocumentsAssocies.HasValue && brLoadPref.Value.SvgDocumentsAssocies.Value == true);
						}
						#endregion
						#region Acceder au service distant pour récupérer l'information Dossier

						// The server's dossier information is loaded before integration; a failure
						// merged here prevents integration and the state update.
						brInformationDossierBase = ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(codeDossier, false);

						result.Merge(brInformationDossierBase);


						// Maj Etat en dossier en construction en local (forcage uniquement à chargerInformationDossierBase terminé avec succès le fnif)
						if (result.IsSuccess)
						{
							// Set before the integration call so that the finally block writes the
							// state even if the integration throws.
							madjAfer = true;
							BusinessResult<Guid> brRemonteeDossier = PaquetTransfPSHelper.IntegreDossierDepuisTransfert(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId, codeDossier, etatActuelDossier, idTransfert, cheminPaquet);
							result.Merge(brRemonteeDossier);
							
							// After a failed integration, the state written back is the one the
							// server reported instead of the command-line type. On success the
							// command-line type is written.
							if (!brRemonteeDossier.IsSuccess && brInformationDossierBase.Value != null)	{ etatActuelDossier = brInformationDossierBase.Value.EtatDossier; }
						}
						#endregion
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMIntegration", ex.Message);
			}
			finally
			{
				if (madjAfer)
				{
                    // Runs after success, failure or exception once madjAfer is set.
                    ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(codeDossier, etatActuelDossier);
                }

				if (!string.IsNullOrEmpty(outputFolderPath))
				{
					// The report reads result before it is replaced, so it includes every error
					// gathered above.
					RapportTransfertDossierHelper.MajFinTraitement(outputFolderPath, idTransfert.ToString("D"), result);
				}

				// The caller receives a fresh GoConnect result without the violations just
				// reported.
				result = new BusinessResult<AfterDomainIsSelectedResult>();
				result.Value = AfterDomainIsSelectedResult.GoConnect;
			}
			#endregion
			return result;
		}

		/// <summary>
		/// Integration Auto
		/// </summary>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<AfterDomainIsSelectedResult> IntegrationAuto()
		{
			// Same ini pre-check as the other entry points, returning Value None on failure.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			#region Vérification existance fichier
			BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
			result.Merge(brfichierIni);

			if (!result.IsSuccess || !brfichierIni.Value)
			{
				if (!brfichierIni.Value)
				{
					// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
					result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
				}
				return result;
			}
			#endregion

			#region Lancement du traitement
			// The directory is passed to the integration as is; it is not checked here.
			string repertoireSauvegarde = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.IntegrationAuto.RepertoireSauvegarde;
			
			// Created before the try so the inner finally can use it to send the mail.
			GestionTransfPS gestionTransfPrepSauvTransfRec = new GestionTransfPS();
			try
			{
				// Charger le service Transfert PS
				result.Merge(gestionTransfPrepSauvTransfRec.InitPrefTransfPS());

				if(result.IsSuccess)
				{
					// Declared outside the inner try so the inner finally can read it after an
					// exception.
					System.Nullable<bool> envoiMail = new Nullable<bool>();

					try
					{
						#region Contrôle des paramètres

						if (result.IsSuccess)
						{
							if (ClientContext.Current.AuthenticatedUser == null)
							{
								result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ErreurLigneCommandeIntegrationDossierConfig");
							}

							string cheminRapport = string.Empty;

							// CreerRapport decides both the report path and whether the inner
							// finally mails it.
							envoiMail = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.CreerRapport;

							if (envoiMail.HasValue && envoiMail.Value)
							{
								// Without a report request, an empty path is passed to the
								// integration.
								cheminRapport = TransfertPSRules.ObtientCheminAccesFichierRapport(Path.GetDirectoryName(SetupParameters.Default.Client.ApplicationParamsDirectoryPath));
							}
							#endregion

							// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
							SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;

							// This call is reached even when the user check above added an error.
							BusinessResult br = gestionTransfPrepSauvTransfRec.IntegrationAutomatiqueDepuisTransfertSansSuivi(repertoireSauvegarde, cheminRapport);
							result.Merge(br);
						}
					}
					finally 
					{
						// The mail is sent even when the integration failed or threw; in that case
						// the exception reaches the outer catch after the mail.
						if (envoiMail.HasValue && envoiMail.Value)
						{
							result.Merge(gestionTransfPrepSauvTransfRec.EnvoyerEMail(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.DestinatairesEMail));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception from preference loading, integration or mailing is turned into an
				// error here.
				Trace.Write(ex);
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMIntegration", ex.Message);
			}
			finally
			{
				if (!result.IsSuccess)
				{
					// The failure is only traced; the caller still gets a fresh GoConnect result.
					Trace.WriteLine("!!! Une exception est intervenue en traitement Maj pour les transferts (IntegrationAuto) !!!", TraceLevel.Error);
					Trace.WriteLine(result.Violations[0].Message, TraceLevel.Error);
				}

				result = new BusinessResult<AfterDomainIsSelectedResult>();
				result.Value = AfterDomainIsSelectedResult.GoConnect;
			}
			#endregion
			return result;
		}

		/// <summary>
		/// Transferts des dossiers depuis le portail Web
		/// </summary>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<AfterDomainIsSelectedResult> ReceptionDossiersWebTransfert()
		{
			// Same ini pre-check as the other entry points, returning Value None on failure.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			#region Vérification existance fichier
			BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
			result.Merge(brfichierIni);

			if (!result.IsSuccess || !brfichierIni.Value)
			{
				if (!brfichierIni.Value)
				{
					// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
					result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
				}
				return result;
			}
			#endregion

			#region Lancement du traitement
			// Either the collaborator code or the site code names the web transfer recipient.
			string codeCollaborateurDest = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.ReceptionDossiersWebTransfert.CodeColla;
			string codeSite = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.ReceptionDossiersWebTransfert.CodeSite;
			GestionTransfPS gestionTransfPrepSauvTransfRec = new GestionTransfPS();

			// Declared outside both try blocks so the inner finally can read it.
			System.Nullable<bool> envoiMail = new Nullable<bool>();
			try
			{
				// Charge le service Transfert PS
				result.Merge(gestionTransfPrepSauvTransfRec.InitPrefTransfPS());

				if (result.IsSuccess)
				{
					try
					{

						// At least one code is required. If both are given, the collaborator wins
						// at the lines below.
						if (string.IsNullOrEmpty(codeCollaborateurDest) && string.IsNullOrEmpty(codeSite))
						{
							result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ParamLigneCommandeReceptionDossierWTIncorrecte");
						}
						else if (result.IsSuccess)
						{
							string nomServeurAutreLigneCommande = string.Empty;
							// Preferences are loaded again from the data provider here, separately
							// from InitPrefTransfPS.
							Lanlavik.Data.BusinessResult<CO_PrefTransfPS> brLoadPref = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
							result.Merge(brLoadPref);

							if (result.IsSuccess && brLoadPref.Value != null)
							{
								// The source server name is used only when LieuSvg is Autre and
								// NomServeurSvg is not blank; otherwise it stays empty.
								if (brLoadPref.Value.LieuSvg.HasValue && brLoadPref.Value.LieuSvg.Value == TypeServeur.Autre && !string.IsNullOrWhiteSpace(brLoadPref.Value.NomServeurSvg))
								{
									nomServeurAutreLigneCommande = brLoadPref.Value.NomServeurSvg;
								}
							}

							TransfPSParametreReception parametreReceptionDossier = new TransfPSParametreReception();
							// AuthenticatedUser is dereferenced with no null check in this method.
							parametreReceptionDossier.CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login;
							parametreReceptionDossier.WindowsMode = false;
							parametreReceptionDossier.NomServeurSource = nomServeurAutreLigneCommande;
							// Web transfer reception always integrates directly, whatever the
							// IntegrationDirecteDossiers preference says.
							parametreReceptionDossier.IntegrationDirecte = true;
							parametreReceptionDossier.UtiliseWebTransfert = true;
							// Example: CodeColla empty and CodeSite "S1" gives Site with name
							// "S1"; with CodeColla "C1" the type is Collaborateur and the name is
							// "C1".
							parametreReceptionDossier.TypeDestinataireWebTransfert = string.IsNullOrEmpty(codeCollaborateurDest) ? TypeDestinataireTransfert.Site : TypeDestinataireTransfert.Collaborateur;
							parametreReceptionDossier.NomDestinataireWebTransfert = string.IsNullOrEmpty(codeCollaborateurDest) ? codeSite : codeCollaborateurDest; 

							// Générer le rapport
							envoiMail = InitialiserEnvoiMail(parametreReceptionDossier);

							// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
							SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;

							BusinessResult br = gestionTransfPrepSauvTransfRec.ReceptionDossierDepuisWebTransfertSansSuivi(parametreReceptionDossier);

							result.Merge(br);

						}
					}
					finally
					{
						// Mailing happens even after a failure or an exception in the reception.
						if (envoiMail.HasValue && envoiMail.Value)
						{
							result.Merge(gestionTransfPrepSauvTransfRec.EnvoyerEMail(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.DestinatairesEMail));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMIntegration", ex.Message);
			}
			finally
			{
				if (!result.IsSuccess)
				{
					Trace.WriteLine("!!! Une exception est intervenue en traitement Maj pour les transferts (ReceptionDossiersWebTransfert) !!!", TraceLevel.Error);
					Trace.WriteLine(result.Violations[0].Message, TraceLevel.Error);
				}

				result = new BusinessResult<AfterDomainIsSelectedResult>();
				result.Value = AfterDomainIsSelectedResult.GoConnect;
			}
			#endregion
			return result;
		}

		/// <summary>
		/// Gère les traitements de transferts et remontées des mises à jour 
		/// Transfert réception directe 
		/// Utilisation seulement de Services NON applicatifs
		/// </summary>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<AfterDomainIsSelectedResult> TransfertMaJs()
		{
			// Same return pattern as the dossier entry points: None from early returns, GoConnect
			// from the final block.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			// The monitor description is translated before any other step.
			GestionTransfPS.MoniteurDescription.TranslateFor(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs.MoniteurTransfPSLog.Description);

			#region load gestion des licences
			result.Merge(LicenceHelperClient.ControlerEtMAJLicencePoste(ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide));
			#endregion

			#region load parametre systeme
			// The secret update result is kept aside instead of merged, so its failure does not
			// block the transfer. It is merged only in the inner finally.
			BusinessResult brErrorLoadSecretDomaine = null;
			// Set to true only when the setup route handled the reception; it then also suppresses
			// the secret error.
			bool useSetupForRecepMAJ = false;
			if (result.IsSuccess)
			{
				brErrorLoadSecretDomaine = PlateformeIntermediationHelperClient.MAJSecretDomaine();
			}
			#endregion

			#region Vérification existance fichier
			// The ini check runs even when the licence check failed; a failed result then returns
			// here with Value None.
			BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
			result.Merge(brfichierIni);

			if (!result.IsSuccess || !brfichierIni.Value)
			{
				if (!brfichierIni.Value)
				{
					// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
					result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
				}
				return result;
			}
			#endregion

			#region Lancement du traitement
			string repertoireDossiersMaJ = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.MaJs.CheminDossiers;
			System.Nullable<bool> receptionMAJ = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.MaJs.Reception;
			System.Nullable<bool> envoiMail = new Nullable<bool>();

			// Starts as an empty result, so the merge in the inner finally is harmless when no
			// transfer ran.
			BusinessResult<List<RapportMiseAJour>> rapportMAJ = new BusinessResult<List<RapportMiseAJour>>();
			// Update transfers use GestionTransfMaJ; the dossier entry points use GestionTransfPS.
			GestionTransfMaJ gestionTransfPrepSauvTransfRec = new GestionTransfMaJ();

			try
			{
				#region Chargement de la gestion du transfert PS pour l'IHM

				// Charger le service Transfert PS
				result.Merge(gestionTransfPrepSauvTransfRec.InitPrefTransfPS());

				if (!result.IsSuccess)
				{
					// The return value is captured before the outer finally runs, so the caller
					// gets the error result with Value None.
					return result;
				}
				#endregion

				#region Exécution du traitement avec les règles
				try
				{
					// A missing Reception parameter means receive.
					bool bReceptionMAJ = true;

					// Le paramètre est obligatoire car par défaut il vaut NULL et au début de l'aide ou de la doc il vaut vrai
					if (receptionMAJ != null && receptionMAJ.HasValue)
					{
						bReceptionMAJ = receptionMAJ.Value;
					}

					// Passing true makes the command-line MaJs.Source win over the
					// ServeurReceptionMaj preference.
					System.Nullable<DestinationTransfert> sourceTransfert = DeterminerDestinationTransfert(gestionTransfPrepSauvTransfRec.PrefTransfPS.ServeurReceptionMaj, true);
					// With both flags false no error is ever added, so IsSuccess holds and only
					// Value matters below.
					BusinessResult<string> brNomServeurAutre = DeterminerNomServeurAutre(gestionTransfPrepSauvTransfRec.PrefTransfPS.NomServeurMaj, false, false);
					

					// Everything below is skipped, with no error, in one case: receiving from
					// AutreServeur when no server name could be resolved.
					if (!bReceptionMAJ || ((sourceTransfert.HasValue && sourceTransfert.Value != DestinationTransfert.AutreServeur) || (brNomServeurAutre.IsSuccess && sourceTransfert.HasValue && sourceTransfert.Value == DestinationTransfert.AutreServeur && !string.IsNullOrEmpty(brNomServeurAutre.Value))))
					{
						#region Contrôle des paramètres

						// The dossier directory falls back first to the directory of the
						// authentication DatasetLabel, then to the interop service below.
						if (string.IsNullOrEmpty(repertoireDossiersMaJ) && Lanlavik.Progiciel.Configuration.CommandLineParameters.Default.Authentication != null && !string.IsNullOrEmpty(Lanlavik.Progiciel.Configuration.CommandLineParameters.Default.Authentication.DatasetLabel))
						{
							repertoireDossiersMaJ = Path.GetDirectoryName(Lanlavik.Progiciel.Configuration.CommandLineParameters.Default.Authentication.DatasetLabel);
						}

						if (string.IsNullOrEmpty(repertoireDossiersMaJ))
						{
							// Récupération du répertoire des dossiers du poste en cas d'absence dans les params
							using (CommonInteropService interopService = new CommonInteropService())
							{
								// The directory part of the path returned by the interop service
								// becomes the dossier root.
								repertoireDossiersMaJ = new FileInfo(interopService.DonnerCheminRepertoireDossier()).DirectoryName;
							}
						}

						// En envoi depuis un poste autre que serveur, le nom du serveur distant est obligatoire
						if (!bReceptionMAJ && gestionTransfPrepSauvTransfRec.PrefTransfPS != null && gestionTransfPrepSauvTransfRec.PrefTransfPS.TypePoste.HasValue && gestionTransfPrepSauvTransfRec.PrefTransfPS.TypePoste.Value != TypePoste.Serveur && string.IsNullOrEmpty(LigneCommandeParametres.Default.TransfPS.MaJs.NomServeurAutre))
						{
							// This test reads only the command-line MaJs.NomServeurAutre, not the
							// name resolved above. A null TypePoste does not trigger it.
							result.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurNonRenseigne, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecRecuperationNomServeurDistantTraitementBatch");
						}
						else
						{
							TransfPSParametreActionMaJ parametreTransfMaJ = null;

							if (bReceptionMAJ)
							{

								#region Remontée des mises à jour

								// The reception parameters receive the resolved server name and
								// source as a TransfPSParametreReceptionMaJ.
								parametreTransfMaJ = new TransfPSParametreReceptionMaJ();
								parametreTransfMaJ.CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login;

								((TransfPSParametreReceptionMaJ)parametreTransfMaJ).NomServeurAutre = brNomServeurAutre.Value;
								parametreTransfMaJ.WindowsMode = false; // Traitement en Top Level Window
								// The application directory is the directory of the running
								// executable's path.
								parametreTransfMaJ.CheminApplicatif = System.IO.Path.GetDirectoryName(Lanlavik.Progiciel.Windows.Application.Current.ApplicationPath);
								parametreTransfMaJ.CheminDossiers = repertoireDossiersMaJ;
								((TransfPSParametreReceptionMaJ)parametreTransfMaJ).SourceTransfert = sourceTransfert;
								#endregion
							}
							else
							{
								#region Envoi des mises à jour

								// The send parameters put the resolved name in
								// NomServeurDestination.
								parametreTransfMaJ = new TransfPSParametreEnvoieMaJ();
								parametreTransfMaJ.CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login;

								((TransfPSParametreEnvoieMaJ)parametreTransfMaJ).NomServeurDestination = brNomServeurAutre.Value;
								parametreTransfMaJ.WindowsMode = false; // Traitement en Top Level Window
								parametreTransfMaJ.CheminApplicatif = System.IO.Path.GetDirectoryName(Lanlavik.Progiciel.Windows.Application.Current.ApplicationPath);
								parametreTransfMaJ.CheminDossiers = repertoireDossiersMaJ;
								((TransfPSParametreEnvoieMaJ)parametreTransfMaJ).SourceTransfert = sourceTransfert;
								#endregion
							}

							// Generer le rapport
							envoiMail = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.CreerRapport;

							// Only a true CreerRapport gives a report path; otherwise it is
							// explicitly set to empty.
							if (envoiMail.HasValue && envoiMail.Value)
							{
								parametreTransfMaJ.CheminRepertoireRapport = TransfertPSRules.ObtientCheminAccesFichierRapport(Path.GetDirectoryName(SetupParameters.Default.Client.ApplicationParamsDirectoryPath));
							}
							else
							{
								parametreTransfMaJ.CheminRepertoireRapport = string.Empty;
							}

							string typesMiseAJour = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.MaJs.TypesMiseAJour;

							if (!string.IsNullOrEmpty(typesMiseAJour))
							{
								// A parse failure is merged, which blocks the transfer through the
								// IsSuccess test below.
								BusinessResult<List<TypeMiseAJour>> brContenu = TransfertPSRules.ChargeTypesMiseAJour(typesMiseAJour);
								result.Merge(brContenu);

								if (brContenu.IsSuccess && brContenu.Value != null && brContenu.Value.Count > 0)
								{
									// Only a non-empty parsed list is added; otherwise
									// TypesMiseAJour stays as the parameter object built it.
									parametreTransfMaJ.TypesMiseAJour.AddRange(brContenu.Value);
								}
							}

							if (result.IsSuccess)
							{
								if (bReceptionMAJ)
								{
									// The setup route is tried only for a Bureau post with the
									// setup patch transfer active.
									if (gestionTransfPrepSauvTransfRec.PrefTransfPS.TypePoste == TypePoste.Bureau && TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(gestionTransfPrepSauvTransfRec.PrefTransfPS))
									{
										// On test activation de la synchro à chaud
										BusinessResult<bool> brSynchroAChaud = TransfPSUIRules.RecupererMisesAJourAvecSetup(gestionTransfPrepSauvTransfRec.PrefTransfPS, ModeInstallationSetup.PasDeVisuelNiInstallation, false);

										// Only Value is read; brSynchroAChaud's violations are not
										// merged into result.
										useSetupForRecepMAJ = brSynchroAChaud.Value; // pas de else, car si false, on demande la remontee classique
									}

									if (!useSetupForRecepMAJ)
									{
										// Classic reception runs whenever the setup route did not
										// report true.
										rapportMAJ = gestionTransfPrepSauvTransfRec.ReceptionMaJViaTransfertPS(false, (TransfPSParametreReceptionMaJ)parametreTransfMaJ);
									}
								}
								else
								{
									rapportMAJ = gestionTransfPrepSauvTransfRec.EnvoyerMiseAJourAvecSuiviTransfert(false, (TransfPSParametreEnvoieMaJ)parametreTransfMaJ);
								}

								// The update report list result carries the transfer's violations
								// into result.
								result.Merge(rapportMAJ);
							}

						}
						// Any error from parameters or transfer writes an update history entry,
						// not a dossier one.
						if (!result.IsSuccess)
						{
							// ALIMENTATION DU RAPPORT DES MAJ
							result.Merge(AlimenterRapportTraitementErreurTransfertMAJ(result));
						}

						#endregion
					}
				}
				finally
				{
					//La gestion de l'envoie des mails avec les rapport TransPS dans le cas d'une Maj
					if (!useSetupForRecepMAJ && brErrorLoadSecretDomaine != null && !brErrorLoadSecretDomaine.IsSuccess)
					{
						// The secret update error surfaces only when the classic reception path
						// was used.
						result.Merge(brErrorLoadSecretDomaine);
					}

					result.Merge(rapportMAJ);

					// The mail is sent even after a failure or an exception inside the inner try.
					if (envoiMail.HasValue && envoiMail.Value)
					{
						result.Merge(gestionTransfPrepSauvTransfRec.EnvoyerEMail(Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.DestinatairesEMail));
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				// Exceptions from preference loading, the transfer or the mail become an error
				// here.
				Trace.Write(ex);
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMIntegration, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMIntegration", ex.Message);
			}
			finally
			{
				if (!result.IsSuccess)
				{
					Trace.WriteLine("!!! Une exception est intervenue en traitement Maj pour les transferts (TransfertMaJs - finally) !!!", TraceLevel.Error);
					// Only the first violation is traced before the result is replaced.
					Trace.WriteLine(result.Violations[0].Message, TraceLevel.Error);
				}

				// The caller receives a fresh GoConnect result without the violations traced
				// above.
				result = new BusinessResult<AfterDomainIsSelectedResult>();
				result.Value = AfterDomainIsSelectedResult.GoConnect;
			}
			#endregion
			return result;
		}

		/// <summary>
		/// Preparation Dossier
		/// </summary>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<AfterDomainIsSelectedResult> PreparationDossier()
		{
			// Same ini pre-check as the other entry points, returning Value None on failure.
			BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.None };

			#region Vérification existance fichier
			BusinessResult<bool> brfichierIni = TransfPSHelper.VerifierInitEmplacementDossier();
			result.Merge(brfichierIni);
			// Keeps Guid.Empty until parsed; the finally report uses whatever value it holds.
			Guid idTransfert = Guid.Empty;
			if (!result.IsSuccess || !brfichierIni.Value)
			{
				if (!brfichierIni.Value)
				{
					// Impossible de réaliser l'execution du traitement, Fichier Ini pour l'emplacement des dossiers manquant
					result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee"));
				}
				return result;
			}
			#endregion

			#region Lancement du traitement
			// The output directory is required; it also receives the end-of-process report.
			string repertoireSauvegarde = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.Preparation.RepertoireSauvegarde;
			try
			{
				if (string.IsNullOrEmpty(repertoireSauvegarde))
				{
					result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ParamLigneCommandePreparationDossierIncorrecte");
				}
				else if (result.IsSuccess)
				{
					// The directory is created before the remaining checks, so it exists even if
					// they fail.
					if (!Directory.Exists(repertoireSauvegarde))
					{
						Directory.CreateDirectory(repertoireSauvegarde);
					}
					// A missing user adds an error, which stops the steps guarded by IsSuccess
					// below.
					if (ClientContext.Current.AuthenticatedUser == null)
					{
						result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ErreurLigneCommandePreparationDossierConfig");
					}

					string codeDossier = Lanlavik.Compta.LigneCommandeParametres.Default.Entree.Dossier;
					string idTransfertDossier = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.IdTransfert;
					string typeTransfertDossier = Lanlavik.Compta.LigneCommandeParametres.Default.TransfPS.TypeTransfert;

					// The dossier code, transfer id and transfer type are all required.
					if (string.IsNullOrEmpty(codeDossier) || string.IsNullOrEmpty(idTransfertDossier) || string.IsNullOrEmpty(typeTransfertDossier))
					{
						result.AddError(BusinessErrorKindsCompta.Common.ErreurLigneCommande, "Common.CommonErrors.ErreurLigneCommandePreparationDossierConfig");
					}
					else
					{
						// Invalid Guid text throws FormatException, which the catch below turns
						// into a preparation error.
						idTransfert = new Guid(idTransfertDossier);
						TypeDossierTransfert typeTransfDossier;

						int typeTransfInt = -1;
						// Numeric text is mapped by enum value; anything else goes through
						// TypeDossierTransfertConverter by name.
						if (int.TryParse(typeTransfertDossier, out typeTransfInt))
						{
							typeTransfDossier = EnumHelper.GetValueOfEnum<TypeDossierTransfert>(typeTransfInt);
						}
						else
						{
							typeTransfDossier = TypeDossierTransfertConverter.GetEnumValue(typeTransfertDossier);
						}

						if (result.IsSuccess)
						{
							if (result.IsSuccess)
							{
								// Charger le dossier sur mon poste
								ObjectContext oc = new ObjectContext();
								// The dossier is loaded by code from the local data provider
								// through a new ObjectContext.
								BusinessResult<Dossier> brDossier = oc.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);

								// A load failure is merged as is; a successful load returning null
								// becomes a dossier-not-found error naming the code.
								if (!brDossier.IsSuccess)
								{
									result.Merge(brDossier);
								}
								else if (brDossier.Value == null)
								{
									// Erreur : Impossible de charger le dossier
									result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", codeDossier);
								}
								else
								{
									// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
									SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;

									#region Chargement Pref
									// A failed preference load makes result unsuccessful, so the
									// pref-dependent steps below never run with a failed load.
									BusinessResult<CO_PrefTransfPS> brLoadPref = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();

									if (!brLoadPref.IsSuccess)
									{
										result.Merge(brLoadPref);
									}
									else
									{
										// Permet d'accéder aux options de sauvegarde/restauration Lanlavik de dossier via le transfert de dossier.
										SauvegardeHelper.AjoutOuRemonteDocsAssocies = (brLoadPref.Value.SvgDocumentsAssocies.HasValue && brLoadPref.Value.SvgDocumentsAssocies.Value == true);
									}
									#endregion

									string cheminPaquet;
									string idDossier;
									// The package is built in place; its path and the dossier
									// information file are returned through the out parameters.
									BusinessResult<Guid> brIndexationDossier = PaquetTransfPSHelper.PrepareDossierPourTransfert(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId, brDossier.Value.Id, brDossier.Value.Code, typeTransfDossier, idTransfert, out cheminPaquet, out idDossier, false);

									result.Merge(brIndexationDossier);

									if (result.IsSuccess)
									{
										// The target keeps the package's file name inside the
										// requested directory.
										string destFilePath = Path.Combine(repertoireSauvegarde, Path.GetFileName(cheminPaquet));
										try
										{
											// A case-insensitive comparison avoids moving a file
											// onto itself; otherwise an existing file at the
											// target is deleted and then replaced.
											if (string.Compare(cheminPaquet, destFilePath, StringComparison.OrdinalIgnoreCase) != 0)
											{
												if (File.Exists(destFilePath))
												{
													File.Delete(destFilePath);
												}
												File.Move(cheminPaquet, destFilePath);
											}
										}
										catch (System.IO.IOException ex)
										{
											// Move or delete failures become errors, but execution
											// continues to the dossier update step.
											result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMPreparation, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMPreparation", ex.Message);
										}
										catch (UnauthorizedAccessException ex)
										{
											result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMPreparation, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMPreparation", ex.Message);
										}
										#region MAJ Dossier
										// The step runs when TypePoste is missing or is Bureau.
										if (!brLoadPref.Value.TypePoste.HasValue || (!brLoadPref.Value.TypePoste.HasValue || brLoadPref.Value.TypePoste.Value == TypePoste.Bureau)) // Le paramètre Type de poste n'est pas rempli parce qu'on n'a jamais fait le transfert depuis l'IHM
										{
											// Si envoi => l'information du dossier doit être stockée dans le zip de sauvegarde
											if (typeTransfDossier == TypeDossierTransfert.Envoi && !string.IsNullOrEmpty(idDossier) && File.Exists(idDossier))
											{
												// For a send, the dossier information file returned
												// by preparation is deleted once the package exists.
												File.Delete(idDossier);
											}
										}
										#endregion
									}
								}
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				// Any other exception, including a bad Guid, becomes a preparation error.
				result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExecutionIHMPreparation, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecExecutionIHMPreparation", ex.Message);
			}
			finally
			{
				if (!string.IsNullOrEmpty(repertoireSauvegarde))
				{
					// The report is written into the output directory with the result gathered so
					// far, before that result is replaced.
					RapportTransfertDossierHelper.MajFinTraitement(repertoireSauvegarde, idTransfert.ToString("D"), result);
				}
				// The caller receives a fresh GoConnect result without the violations written to
				// the report.
				result = new BusinessResult<AfterDomainIsSelectedResult>() { Value = AfterDomainIsSelectedResult.GoConnect };
			}
			#endregion
			return result;
		}
	}
}
