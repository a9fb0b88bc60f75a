/*
 * Merges duplicate bank accounts of a company's third parties into one destination account and
 * saves the outcome as a treatment report. Executer loads the company's bank accounts and selects
 * the destination and the accounts to merge by id. It then runs each account through the mergers
 * built by the factory and stops at the first failure. Whatever happens, the finally block writes
 * an OK or KO comment into the report, closes it, clears the result's violations and saves it. The
 * returned value is the report id, not the merge outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// Fusionneur de données des comptes bancaires des tiers d''un dossier.
	/// </summary>
	public class FusionneurDossierCompteBancaire
	{
		#region Champs
		/// <summary>
		/// The dossier id is passed to every merger and is used for the bank statement lookup in
		/// the success comment.
		/// </summary>
		private readonly Guid _dossierId;
		/// <summary>
		/// The company whose third-party bank accounts are read; only accounts in that list can be
		/// selected.
		/// </summary>
		private readonly Guid _entrepriseId;
		private readonly string _codeDossier;
		private readonly Guid _compteBancaireIdDestination;
		/// <summary>
		/// Holds the request's list reference. Ids that match no company account are ignored during
		/// loading.
		/// </summary>
		private readonly List<Guid> _comptesBancairesIdsAFusionner;
		private readonly IFabriqueFusionneurDossierCompteBancaire _fabrique;
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur initialisant un nouvel objet du type <see cref="FusionneurDossierCompteBancaire"/>.
		/// </summary>
		/// <param name="donneesFusion">Données nécessaires à la fusion des comptes bancaires d'un dossier.</param>
		public FusionneurDossierCompteBancaire(FusionDossierCompteBancaire donneesFusion)
		{
			// A null request throws here, before any field is assigned.
			Requires.NotNull(donneesFusion, nameof(donneesFusion));

			_dossierId = donneesFusion.DossierId;
			_entrepriseId = donneesFusion.EntrepriseId;
			_codeDossier = donneesFusion.CodeDossier;
			_compteBancaireIdDestination = donneesFusion.CompteBancaireIdDestination;
			_comptesBancairesIdsAFusionner = donneesFusion.ComptesBancairesIdsAFusionner;
			// The factory is the concrete one, so the set of mergers depends on the application's
			// operating mode at the time of the merge.
			_fabrique = new FabriqueFusionneurDossierCompteBancaire();
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Exécute la fusion des comptes désignés dans le paramètre du constructeur <see cref="FusionDossierCompteBancaire"/>.
		/// </summary>
		public BusinessResult<Guid> Executer()
		{
			#region Initialisation
			BusinessResult<Guid> br = new BusinessResult<Guid>();
			// Starts as an empty request so the comment builder in finally gets a non-null object
			// even when loading fails or throws.
			FusionCompteBancaire demandeFusion = new FusionCompteBancaire();
			// Created before the try so the finally block always has a report to complete and
			// save.
			TreatmentReport rapport = InitialiserRapportTraitement();
			#endregion

			try
			{
				#region Chargement des comptes à fusionner
				BusinessResult<FusionCompteBancaire> chargementFusion = ChargerComptesBancairesDossier();
				br.Merge(chargementFusion);
				#endregion

				#region Fusion des comptes
				// Merging runs only if the destination id was found among the company's accounts
				// and at least one account to merge was found. Otherwise br stays successful, and
				// the report gets the OK title alone because demandeFusion is still empty.
				if (chargementFusion.IsSuccessAndNotNull && chargementFusion.Value.CompteBancaireDestination != null && !EnumerableHelper.IsNullOrEmpty(chargementFusion.Value.ComptesBancairesAFusionner))
				{
					demandeFusion = chargementFusion.Value;
					br.Merge(FusionnerComptesBancaires(chargementFusion.Value));
				}
				#endregion
			}
			catch (Exception e)
			{
				// An exception becomes a DonneeIncorrecte error carrying its message, so it shows
				// up in the KO comment and is not rethrown.
				br.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, e.Message);
			}
			finally
			{
				// The comment is built from br before its violations are cleared, so the error
				// messages reach the report.
				CompleterRapportTraitement(rapport, ConstruireCommentaireRapportTraitement(br, demandeFusion), br);
				BusinessResult<Guid> brSauvRapport = EnregistrerRapportTraitement(rapport);
				br.Merge(brSauvRapport);
				// This is the saved report id, or the default Guid when saving failed.
				br.Value = brSauvRapport.Value;
			}

			return br;
		}

		/// <summary>
		/// Récupère les informations nécessaires à la fusion des comptes bancaires.
		/// </summary>
		private BusinessResult<FusionCompteBancaire> ChargerComptesBancairesDossier()
		{
			BusinessResult<FusionCompteBancaire> br = new BusinessResult<FusionCompteBancaire>();

			BusinessResult brLectureComptesBancaires = new BusinessResult();
			// Reads all bank accounts of the company's third parties in one call; read errors come
			// back through the result passed in.
			List<CompteBancaire> listeComptesBancaires = ServiceProviderHelper<ICompteBancaireService>.Instance.LireComptesBancairesTiers(_entrepriseId, brLectureComptesBancaires);
			br.Merge(brLectureComptesBancaires);

			// A null or empty list leaves Value null, which Executer treats as nothing to merge.
			// Find returns null when the destination id is absent.
			if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeComptesBancaires))
			{
				br.Value = new FusionCompteBancaire()
				{
					CompteBancaireDestination = listeComptesBancaires.Find(c => GuidHelper.IsEqual(_compteBancaireIdDestination, c.Id)),
					ComptesBancairesAFusionner = listeComptesBancaires.Where(c => _comptesBancairesIdsAFusionner.Contains(c.Id)).ToList()
				};
			}

			return br;
		}

		/// <summary>
		/// Fusionne les comptes bancaires des tiers du dossier.
		/// </summary>
		private BusinessResult FusionnerComptesBancaires(FusionCompteBancaire fusionCompte)
		{
			BusinessResult br = new BusinessResult();
			// The merger list is built once and reused for every account to merge.
			List<IFusionneurDossierCompteBancaire> listeFusionneurs = _fabrique.FabriquerFusionneurDossierCompteBancaire();

			foreach (CompteBancaire compteBancaireAFusionner in fusionCompte.ComptesBancairesAFusionner)
			{
				br.Merge(FusionnerCompteBancaire(compteBancaireAFusionner, fusionCompte.CompteBancaireDestination, listeFusionneurs));

				//arret des traitements au premier compte dont la fusion échoue pour pas propager l'échec.
				if (!br.IsSuccess)
				{
					// Accounts merged before the failing one are not undone here.
					break;
				}
			}

			return br;
		}

		/// <summary>
		/// Fusionne les données d'un compte bancaire automatiquement
		/// </summary>
		private BusinessResult FusionnerCompteBancaire(CompteBancaire compteAFusionner, CompteBancaire compteDestination, List<IFusionneurDossierCompteBancaire> listeFusionneur)
		{
			BusinessResult br = new BusinessResult();		

			// Mergers run in factory order: the internal management merger first, only in
			// AvecGestionInterne mode, then the dossier accounting merger, then the CFGIP merger.
			// Outside that mode, two mergers run per account.
			foreach (IFusionneurDossierCompteBancaire fusionneur in listeFusionneur)
			{
				br.Merge(fusionneur.FusionnerDonneesCompteBancaire(_dossierId, _codeDossier, _entrepriseId, compteAFusionner, compteDestination));

				//arret des traitements au premier fusionneur qui échoue pour pas propager l'échec.
				if(!br.IsSuccess)
				{
					break;
				}
			}

			return br;
		}

		/// <summary>
		/// Initialiser le rapport de traitement pour le traitement de fusion de comptes bancaires.
		/// </summary>
		/// <returns>Rapport de traitement initialisé.</returns>
		private TreatmentReport InitialiserRapportTraitement()
		{
			// The title resource is formatted with the dossier code. Domain, login and machine
			// name come from the current client context and the environment.
			return RapportTraitementHelper.Creer(ClientContext.Current.DomainId, _codeDossier, ClientContext.Current.AuthenticatedUser.Login, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.TitreRapport", System.Globalization.CultureInfo.CurrentUICulture, _codeDossier), Environment.MachineName, EnumTreatmentType.FusionComptesBancaires);
		}

		/// <summary>
		/// Construit le commentaire à mettre dans le rapport de traitement.
		/// </summary>
		private string ConstruireCommentaireRapportTraitement(BusinessResult br, FusionCompteBancaire demandeFusion)
		{
			// Any violation left in br selects the KO comment, including a caught exception;
			// otherwise the OK comment describes demandeFusion.
			if(!br.IsSuccess)
			{
				return ConstruireCommentaireKO(br);
			}

			return ConstruireCommentaireOK(demandeFusion);
		}

		/// <summary>
		/// Construit le commentaire à mettre dans le rapport en cas de succès du traitement.
		/// </summary>
		private string ConstruireCommentaireOK(FusionCompteBancaire demandeFusion)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(DonnerTitreCommentaireOK());
			// A null destination means no merge ran, so the success comment is only the title.
			if (demandeFusion.CompteBancaireDestination == null)
			{
				return sb.ToString();
			}
			sb.AppendLine(DonnerLigneCompteDestination(demandeFusion.CompteBancaireDestination));
			sb.AppendLine();

			// Example: with two merged accounts, the comment is the title, the destination line, a
			// blank line, two merged-account lines, a blank line, then the bank statement block.
			foreach (CompteBancaire compteFusionne in demandeFusion.ComptesBancairesAFusionner)
			{
				sb.AppendLine(DonnerLigneCompteFusionne(compteFusionne));
			}

			sb.AppendLine();

			// Uses the most recent bank statement of the destination account in this dossier.
			sb.AppendLine(DonnerLigneCoordonneeBancaireDestination(demandeFusion.CompteBancaireDestination.Id));

			return sb.ToString();
		}

		private static string DonnerTitreCommentaireOK()
		{
			return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.SousTitreFusionOK", System.Globalization.CultureInfo.CurrentUICulture);
		}

		private static string DonnerLigneCompteDestination(CompteBancaire compteDestination)
		{
			return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.CoordonneeConservee", System.Globalization.CultureInfo.CurrentUICulture, compteDestination.CodeBanque, compteDestination.CodeGuichet, compteDestination.NumeroCompte, compteDestination.Libelle, compteDestination.Iban);
		}

		private static string DonnerLigneCompteFusionne(CompteBancaire compteFusionne)
		{
			return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.CoordonneeFusionnee", System.Globalization.CultureInfo.CurrentUICulture, compteFusionne.CodeBanque, compteFusionne.CodeGuichet, compteFusionne.NumeroCompte, compteFusionne.Libelle, compteFusionne.Iban);
		}

		private string DonnerLigneCoordonneeBancaireDestination(Guid compteDestinationId)
		{
			BusinessResult<CptReleveBancaire> releveBancaire = ServiceProviderHelper<ICptReleveBancaireService>.Instance.ChargerCptReleveBancaireLePlusRecent(_dossierId, compteDestinationId);
			// A failed call or a missing statement yields an empty string, so AppendLine adds only
			// a blank line.
			if (!releveBancaire.IsSuccessAndNotNull)
			{
				return string.Empty;
			}

			return ConstruireLigneCoordonneeBancaireDestination(releveBancaire.Value);
		}

		private static string ConstruireLigneCoordonneeBancaireDestination(CptReleveBancaire compteRelevebancaire)
		{
			// A statement with no end date shows the EnCours resource text in place of a date.
			string finReleve = compteRelevebancaire.DateFin.HasValue ? compteRelevebancaire.DateFin.Value.ToShortDateString() : ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.EnCours", System.Globalization.CultureInfo.CurrentUICulture);
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.CoordonneeConserveeMB", System.Globalization.CultureInfo.CurrentUICulture));
			sb.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.InfosCoordonneeConserveeMB", System.Globalization.CultureInfo.CurrentUICulture, compteRelevebancaire.Compte, EnumHelper.GetResourceString(compteRelevebancaire.ProvenanceReleveBancaire), compteRelevebancaire.DateDebut.ToShortDateString(), finReleve));

			return sb.ToString();
		}

		/// <summary>
		/// Construit le commentaire à mettre dans le rapport en cas d'échec du traitement.
		/// </summary>
		private static string ConstruireCommentaireKO(BusinessResult br)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(DonnerTitreCommentaireKO());
			// Each violation message gets its own line between the KO title and the closing line.
			if (br.HasViolations())
			{
				foreach (BusinessViolation violation in br.AllViolations())
				{
					sb.AppendLine(violation.Message);
				}
			}
			sb.AppendLine();
			// Append rather than AppendLine, so the comment ends without a trailing line break.
			sb.Append(DonnerDerniereLigneCommentaireKO());

			return sb.ToString();
		}

		private static string DonnerTitreCommentaireKO()
		{
			return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.SousTitreFusionKO", System.Globalization.CultureInfo.CurrentUICulture);
		}

		private static string DonnerDerniereLigneCommentaireKO()
		{
			return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.ReitererDemande", System.Globalization.CultureInfo.CurrentUICulture);
		}

		/// <summary>
		/// Finalise le rapport de traitement.
		/// </summary>
		private static void CompleterRapportTraitement(TreatmentReport rapport, string commentaire, BusinessResult br)
		{
			RapportTraitementHelper.CompleterCommentaireRapport(rapport, commentaire);
			// The report is closed while br still holds its violations. Clearing them afterwards
			// means the caller's result reflects the report save rather than the merge errors.
			RapportTraitementHelper.TerminerRapport(rapport, br);
			br.Violations.Clear();
		}

		/// <summary>
		/// Enregistre le rapport de traitement.
		/// </summary>
		private BusinessResult<Guid> EnregistrerRapportTraitement(TreatmentReport rapport)
		{
			BusinessResult<Guid> br = new BusinessResult<Guid>();

			TreatmentReportParameters parametres = new TreatmentReportParameters();
			parametres.TreatmentReports = new List<TreatmentReport>() { rapport };
			// The response is disposed once its result has been merged.
			using (var response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parametres))
			{
				br.Merge(response.Br);				
			}

			// The report id is set only after a successful save.
			if(br.IsSuccess)
			{
				br.Value = rapport.Id;
			}

			return br;
		}
		#endregion
	}
}
