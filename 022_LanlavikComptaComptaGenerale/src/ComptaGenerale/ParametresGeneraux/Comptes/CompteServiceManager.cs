#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Threading.Tasks;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.ServiceModel;


#endregion Usings

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// Classe permettant de manager les services liés à un compte.
	/// </summary>
	public static class CompteServiceManager
	{
		#region Méthodes

		#region Chargement

		/// <summary>
		/// Méthode permettant de charger la liste des comptes selon un contexte de dossier et un niveau de contenu.
		/// </summary>
		/// <param name="filtreCompte">Filtre permettant de trier la liste.</param>
		/// <param name="niveauContenuCompte">niveauContenuCompte</param>
		/// <returns>Liste de compte</returns>
		public static BusinessResult<List<Compte>> ChargerListeCompte(FiltreCompte filtreCompte, Enumerations.NiveauContenuCompte niveauContenuCompte)
		{
			BusinessResult<List<Compte>> resultat = new BusinessResult<List<Compte>>();
			Guid? idDernier = null;
			List<Compte> listeResultat = new List<Compte>();
			PaginatedBusinessResult<Guid?, List<Compte>> nouveauResultat = new PaginatedBusinessResult<Guid?, List<Compte>>();
			int limite = CompteRules.LIMITEPAGINATION;
			bool tryAgain = false;

			do
			{
				tryAgain = false;
				try
				{
					// The first call passes a null key, and each following page starts from the
					// NextKey of the previous one. A null NextKey means there are no more pages.
					nouveauResultat = ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteParPage(idDernier, filtreCompte, niveauContenuCompte, limite);
					if (nouveauResultat.IsSuccess)
					{
						listeResultat.AddRange(nouveauResultat.Value);
						idDernier = nouveauResultat.NextKey;
					}
					// The size goes back to the full limit after any page that did not throw, so a
					// halving applies only to the page that overflowed the quota.
					limite = CompteRules.LIMITEPAGINATION;
				}
				catch (System.ServiceModel.QuotaExceededException)
				{
					// A service quota error halves the page size and the same page is retried from
					// the same key while the halved size stays above 50. Starting from a size of
					// 400, the retries ask for 200, then 100; the next halving gives 50, which is
					// not above 50, so the exception is rethrown to the caller.
					limite = limite / 2;
					if (limite > 50)
					{
						tryAgain = true;
					}
					else
					{
						throw;
					}
				}

			} while (tryAgain ||        // en cas de problème de quota (taille archive), on retente le chargement avec un limite réduite
				     (nouveauResultat.IsSuccess && nouveauResultat.NextKey.HasValue)); // tant que l'on a besoin de charger une nouvelle page


			// Only the last page's result is merged. A failed page ends the loop and its errors
			// are returned, but the pages already accumulated are then dropped, because Value is
			// set only on success.
			resultat.Merge(nouveauResultat);
			// On revoit notre résultat final avec la liste complète.
			if (nouveauResultat.IsSuccess)
			{
				resultat.Value = listeResultat;
			}
			return resultat;
		}

		#endregion Chargement

		#region Suppression

		/// <summary>
		/// Méthode permettant de supprimer un compte donné.
		/// Pour cela on demande aux services de suppression localisés :
		/// - le compte ne doit pas être utilisé dans les lignes liées au compte tutelle.
		/// </summary>
		/// <param name="contexte">Contexte dans lequel l'opération est effectué (Objet métier pour les caches, etc.)</param>
		/// <param name="compte">le compte à supprimer.</param>
		/// <returns>le résultat de l'action.</returns>
		public static BusinessResult SupprimerCompte(IObjectProvider contexte, Compte compte)
		{
			BusinessResult resultat = new BusinessResult();
			const bool isAllowed = true;
			if (contexte == null)
			{
				contexte = new ObjectContext(null);
			}
			BusinessResult<bool> brIsAllowed = null;
			// on vérifie si le compte n'est pas utilisé dans les lignes liées au compte tutelle.
			if (ApplicationHelper.EstInteropAutorise)
			{
				using (ParametresGeneraux.Interop.CompteInteropServiceSender compteInteropService = new ParametresGeneraux.Interop.CompteInteropServiceSender())
				{
					brIsAllowed = compteInteropService.AutoriserSuppressionCompte(compte.CompteInfosBase.Compte);
				}
				resultat.Merge(brIsAllowed);
			}
			else
			{
				// With interop turned off, the parent-account check is treated as passed.
				brIsAllowed = new BusinessResult<bool> {Value = isAllowed};
			}
			// The order is: the interop check of lines tied to the parent account, then the GCGI,
			// GI or GC check, and only then the deletion. Any refusal or error stops before the
			// deletion service is called.
			if (resultat.IsSuccess && brIsAllowed.Value)
			{
				// maj (refonte GCGI mars 2017)
				BusinessResult<bool> brOk= GCGIAutoriserSuppressionCompte(contexte, compte.DossierId, compte);
				resultat.Merge(brOk);
				if (resultat.IsSuccess && brOk.Value)
				{
					// on demande la suppression aux services concernés.
					resultat.Merge(ServiceProviderHelper<ICompteService>.Instance.SupprimerCompte(compte));
				}
			}
			return resultat;
		}
		/// <summary>
		/// MSA #341
		/// Supprime les comptes non utilisés d'un dossier
		/// </summary>
		/// <param name="contexte">Contexte</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="listeIdCompteATraiter">liste des comptes à supprimer (si null, on supprime sur tous les comptes du dossier)</param>
		/// <param name="epurerPC">epurer le plan comptable ?</param>
		/// <param name="majCache">bool de maj du cache à faire ?</param>
		/// <returns>Résultat de l'opération</returns>
		public static BusinessResult SupprimerComptesNonUtilises(IObjectProvider contexte,
		                                                         Guid dossierId,
		                                                         List<Guid> listeIdCompteATraiter,
		                                                         bool epurerPC,
		                                                         bool majCache)
		{
			BusinessResult resultat = new BusinessResult();

			if (contexte == null)
			{
				contexte = new ObjectContext(null);
			}
			BusinessResult<Dossier> brDossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
			resultat.Merge(brDossier);
			if (!resultat.IsSuccess || brDossier.Value == null)
			{
				return resultat;
			}
			BusinessResult<List<Exercice>> brListeExercice = contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(new FiltreExercice { DossierId = dossierId, EtatExercice = Periodes.Enumerations.FiltreEtatExercice.Ouvert });
			resultat.Merge(brListeExercice);
			if (resultat.IsSuccess && brListeExercice.Value != null && brListeExercice.Value.Count > 0)
			{
				List<string> listeComptesATraiterCG = new List<string>();
				List<string> listeComptesNonTraiterGC = new List<string>();// cpt interdit de suppr par les modules externes

				foreach (Exercice exercice in brListeExercice.Value)
				{
					// Accounts are loaded per financial year that is not definitively closed. A
					// company file with no such year leaves the method with nothing deleted.
					BusinessResult<IEnumerable<Compte>> brListeCompte = contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(dossierId, exercice.Id);
					resultat.Merge(brListeCompte);
					if (resultat.IsSuccess && !brListeCompte.Value.IsNullOrEmpty())
					{
						// On demande aux modules externes (gc, gi ,pc) les comptes utilisés par ces derniers
						// 1- Appel API Interop classique pour GCGC, GIGI et PC (NB: P4 non traité)
						//  1.1- Appel service des comptes pcs utilisés dans GI
						//  1.2- Appel Service des comptes  utilisés dans PC
						//  1.3- Appel APi GC ( pour les comptes utilisés en GC)
						// 2-  Nouvel appel API GCGI pour les comptes utilisés par le GC
						BusinessResult<List<String>> resultatCpteModulesExternes = new BusinessResult<List<string>>();
						if (ApplicationHelper.EstInteropAutorise)
						{
							using(ParametresGeneraux.Interop.CompteInteropServiceSender compteInteropService = new ParametresGeneraux.Interop.CompteInteropServiceSender())
							{
								resultatCpteModulesExternes = compteInteropService.DonnerComptesUtilises(exercice.Code);
								resultat.Merge(resultatCpteModulesExternes);
							}
						}
						bool aSupprimer = false;
						foreach (Compte compte in brListeCompte.Value)
						{
							// An account counts for deletion only if the interop list of accounts
							// in use by the external modules contains its number. Without interop
							// that list stays empty, so this test is always false.
							aSupprimer = !resultatCpteModulesExternes.Value.IsNullOrEmpty() && resultatCpteModulesExternes.Value.Contains(compte.CompteInfosBase.Compte);
							// For an account flagged GC in a company file that is not GCGI, no
							// GCGI check will follow, so the account goes straight to the deletion
							// list here.
							if (!aSupprimer && compte.CompteInfosBase.EstCompteGC && !DossierRules.EstDossierGCGI(brDossier.Value))
							{
								// ajout pour les dossiers en GC, on n'a pas d'appel GCGI, il faut stopper le process
								aSupprimer = true;
							}
							if (aSupprimer)
							{
								// The same account number appears in every open financial year, so
								// each number is added only once to either list.
								if (!listeComptesATraiterCG.Contains(compte.CompteInfosBase.Compte))
								{
									listeComptesATraiterCG.Add(compte.CompteInfosBase.Compte);
								}
							}
							else
							{
								if (!listeComptesNonTraiterGC.Contains(compte.CompteInfosBase.Compte))
								{
									listeComptesNonTraiterGC.Add(compte.CompteInfosBase.Compte);
								}
							}
						}
					}
				}
				BusinessResult<List<string>> resultatGA =  GCGIAutoriserSuppressionListeCompte(contexte, dossierId, listeComptesNonTraiterGC);
				resultat.Merge(resultatGA);
				// When the external check returns an empty or null list, the deletion list is not
				// widened at all, so none of those accounts are added.
				if (resultat.IsSuccess  && !resultatGA.Value.IsNullOrEmpty())
				{
					// Accounts that were not settled by the per-year loop but are not in the list
					// returned by the external check join the deletion list. The returned list
					// then replaces the list of accounts kept from deletion.
					listeComptesATraiterCG.AddRange(listeComptesNonTraiterGC.Except(resultatGA.Value));
					listeComptesNonTraiterGC = resultatGA.Value;
				}
				if (resultat.IsSuccess)
				{
					//on lance le delete dans CG
					BusinessResult<bool> brResult = ServiceProviderHelper<ICompteService>.Instance.SupprimerComptesNonUtilises(dossierId, listeComptesATraiterCG, listeIdCompteATraiter, epurerPC);
					resultat.Merge(brResult);
					//on maj les caches?
					if (brResult.Value && majCache)
					{
						//on invalide le cache des comptes
						foreach (Exercice exercice in brListeExercice.Value)
						{
							contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache(dossierId, exercice.Id);
						}
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Méthode de suppression d'un compte GCGI.
		/// </summary>
		/// <param name="contexte">Contexte</param>
		/// <param name="dossierId">dossierId</param>
		/// <param name="compte">compte</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<bool> GCGIAutoriserSuppressionCompte(IObjectProvider contexte, Guid dossierId, Compte compte)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();
			if (contexte == null)
			{
				contexte = new ObjectContext(null);
			}
			BusinessResult<Dossier> brDossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
			resultat.Merge(brDossier);
			if (resultat.IsSuccess && brDossier.Value != null)
			{
				// This replaces the result rather than merging into it, so the file-loading
				// messages are dropped once the company file is found.
				resultat = GCGIAutoriserSuppressionCompte(brDossier.Value, compte);
			}
			return resultat;
		}

		/// <summary>
		/// Méthode de suppression d'un compte GCGI.
		/// </summary>
		/// <param name="dossier">dossier</param>
		/// <param name="compte">compte</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<bool> GCGIAutoriserSuppressionCompte(Dossier dossier, Compte compte)
		{
			BusinessResult<bool> resultat = null;
			if (ApplicationHelper.EstInteropAutorise)
			{
				using (ParametresGeneraux.Interop.CompteInteropServiceSender compteInteropService = new ParametresGeneraux.Interop.CompteInteropServiceSender())
				{
					resultat = compteInteropService.GCGIAutoriserSuppressionCompte(compte.CompteInfosBase.Compte);
				}
			}
			else
			{
				// With interop turned off, the GCGI check is treated as passed and only the GI or
				// GC service below can refuse.
				resultat = new BusinessResult<bool> {Value = true};
			}
			if (resultat.IsSuccess && resultat.Value)
			{
				// The GI and GC services are asked only when the interop check allowed the
				// account, and their answer overwrites the interop value.
				if (DossierRules.EstDossierGI(dossier))
				{
					SimpleBusinessResultV2<Boolean> culturelResult = ServiceModel.ServiceProvider.Instance.GetService<GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1>()
						   .AutoriserSuppressionCompte(ExternalServicesHelper.ExternalContextV1 // ClientContext : Cf method
													   , dossier.DossierEntreprise.EntrepriseId     // ClientContext : ClientContext.Current.CurrentClient.ClientId
													   , compte.CompteInfosBase.Compte   // resultat valeur
													   , null);                              // contexte cle locale donc non fourni
					resultat.Merge(BusinessResultHelper.CreateFrom(culturelResult, COBusinessErrorKinds.DonneeIncorrecte));
					if (resultat.IsSuccess)
					{
						resultat.Value = culturelResult.Value;
					}
				}
				else if (DossierRules.EstDossierGC(dossier))
				{
					SimpleBusinessResultV2<Boolean> culturelResult = ServiceModel.ServiceProvider.Instance.GetService<GC.External.GestionCom.ICompteServiceV1>()
						   .AutoriserSuppressionCompte(ExternalServicesHelper.ExternalContextV1 // ClientContext : Cf method
													   , dossier.DossierEntreprise.EntrepriseId     // ClientContext : ClientContext.Current.CurrentClient.ClientId
													   , compte.CompteInfosBase.Compte   // resultat valeur
													   );                                    // /!\ ICompteServiceV1.AutoriserSuppressionCompte n'attend pas le 4e parametre, fournir null genere une erreur.
					resultat.Merge(BusinessResultHelper.CreateFrom(culturelResult, COBusinessErrorKinds.DonneeIncorrecte));
					if (resultat.IsSuccess)
					{
						resultat.Value = culturelResult.Value;
					}
				}
				// #298201 : par défaut si le compte n'est pas trouvé dans la liste renvoyée par  InteropServices.Instance.CompteTutelleGetUtilise()
				else if (compte.CompteInfosBase.EstCompteGC)
				{
					resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.SupprCompteGCGINonPresente", compte.CompteInfosBase.Compte);
				}
			}
			// Any refusal that was not already an error is turned into one here. Callers therefore
			// get a failed result, not just a false value.
			if (resultat.IsSuccess && !resultat.Value)
			{
				resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.SupprCompteGCGI", compte.CompteInfosBase.Compte);
			}
			return resultat;
		}

		/// <summary>
		/// Méthode GCGI qui vérifie si la suppression de la liste des numéros de compte est possible.
		/// En local : on teste si les comptes sont bien utilisés en mode generique
		/// en GI (Client)  ou GC (qu'il n'est pas dans la liste des compte de tutelle et bien supprimable en mode generique
		/// </summary>
		/// <param name="contexte">contexte</param>
		/// <param name="dossierId">dossierId</param>
		/// <param name="listeComptes">listeCOmptes</param>
		/// <returns>BusinessResult</returns>
		public static BusinessResult<List<string>> GCGIAutoriserSuppressionListeCompte(IObjectProvider contexte, Guid dossierId, List<string> listeComptes)
		{
			BusinessResult<List<string>> resultat = new BusinessResult<List<string>> {Value = new List<string>()};
			if (contexte == null)
			{
				contexte = new ObjectContext(null);
			}
			BusinessResult<Dossier> brDossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
			resultat.Merge(brDossier);
			if (resultat.IsSuccess && brDossier.Value != null)
			{
				// Appel du service supprimable selon le contexte gi : GI, GC, PC
				if (ApplicationHelper.EstInteropAutorise)
				{
					using (ParametresGeneraux.Interop.CompteInteropServiceSender compteInteropService = new ParametresGeneraux.Interop.CompteInteropServiceSender())
					{
						foreach (string compte in listeComptes)
						{
							// In GCGI company files each account is checked one by one through
							// interop. In other company files every account is kept as deletable
							// at this stage.
							if (DossierRules.EstDossierGCGI(brDossier.Value))
							{
								BusinessResult<bool> resulGCGI = compteInteropService.GCGIAutoriserSuppressionCompte(compte);
								resultat.Merge(resulGCGI);
								if (resulGCGI.IsSuccess && resulGCGI.Value)
								{
									resultat.Value.Add(compte);
								}
							}
							else
							{
								resultat.Value.Add(compte);
							}
						}
					}
				}
				else
				{
					resultat.Value.AddRange(listeComptes);
				}

				// The GI or GC service then filters the list built above, and its answer becomes
				// the final deletable list.
				if (DossierRules.EstDossierGI(brDossier.Value))
				{
					SimpleBusinessResultV2<List<String>> culturelResult = ServiceModel.ServiceProvider.Instance.GetService<GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1>()
						.AutoriserSuppressionListeComptes(ExternalServicesHelper.ExternalContextV1 // ClientContext : Cf method
													   , brDossier.Value.DossierEntreprise.EntrepriseId     // ClientContext : ClientContext.Current.CurrentClient.ClientId
													   , resultat.Value   // resultat valeur
													   , null);                              // contexte cle locale donc non fourni
					resultat.Merge(BusinessResultHelper.CreateFrom(culturelResult, COBusinessErrorKinds.DonneeIncorrecte));
					if (resultat.IsSuccess)
					{
						resultat.Value = culturelResult.Value;
					}
				}
				else if (DossierRules.EstDossierGC(brDossier.Value))
				{
					SimpleBusinessResultV2<List<String>> culturelResult = ServiceModel.ServiceProvider.Instance.GetService<GC.External.GestionCom.ICompteServiceV1>()
						.AutoriserSuppressionListeComptes(ExternalServicesHelper.ExternalContextV1 // ClientContext : Cf method
													   , brDossier.Value.DossierEntreprise.EntrepriseId     // ClientContext : ClientContext.Current.CurrentClient.ClientId
													   , resultat.Value);  // resultat valeur
					resultat.Merge(BusinessResultHelper.CreateFrom(culturelResult, COBusinessErrorKinds.DonneeIncorrecte));
					if (resultat.IsSuccess)
					{
						resultat.Value = culturelResult.Value;
					}
				}
			}
			return resultat;
		}

		#endregion Suppression

		#region Utilitaires

		/// <summary>
		/// Méthode permettant de retailler les comptes de la liste des dossiers dont l'identifiant est passé en paramètre.
		/// </summary>
		/// <param name="tailleCpt">Taille des comptes</param>
		/// <param name="listeIdDossier">Liste des identifiants des dossiers à traiter.</param>
		/// <returns>Résultat du retaillage des comptes.</returns>
		public static BusinessResult<TreatmentReport> RetaillerComptes(int tailleCpt, List<Guid> listeIdDossier)
		{
			BusinessResult<TreatmentReport> resultat = new BusinessResult<TreatmentReport>();
			string titreRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.ReportTitle");
			int nbEltATraiter = listeIdDossier.Count;

			resultat.Value = PreparerRapportTraitement(titreRapport, EnumTreatmentType.ModificationLongueurCompte);
			Wait saisieAttente = PreparerWaitRetailleComptes(titreRapport, nbEltATraiter);
			try
			{
				saisieAttente.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.RechercheDossiersErreur");

				// récupération de la liste des dossiers ouverts en multiposte et web, si ok alimentation rapport
				BusinessResult<Dictionary<Guid, List<string>>> brDossierErreur = ServiceProviderHelper<ICompteService>.Instance.RecupererDossiersNonTraitablesRetailleCpt(tailleCpt, listeIdDossier);
				resultat.Merge(brDossierErreur);
				if (resultat.IsSuccess)
				{
					// Company files that cannot be processed are removed from listeIdDossier,
					// which is the caller's own list, so the loop below and the progress count see
					// only the remaining files.
					AlimenterRapportDossierEnErreur(listeIdDossier, resultat.Value, brDossierErreur.Value, saisieAttente);

					// Si aucun dossier à traiter on clot
					saisieAttente.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.TraitementDossiers");
					// When every company file was rejected, nothing is processed, but the report
					// is still closed and saved in the finally block.
					if (listeIdDossier.Count > 0)
					{
						resultat.Merge(TraiterDossiersRetailleCpt(tailleCpt, listeIdDossier, resultat.Value, saisieAttente));
					}
				}
			}
			finally
			{
				// On envoie le rapport de traitement : on vérifie d'abord à ce moment là si on n'est pas en erreur
				resultat.Merge(MettreAJourDtFinRapport(resultat));

				saisieAttente.Stop();
			}

			return resultat;
		}

		private static BusinessResult TraiterDossiersRetailleCpt(int tailleCpt, List<Guid> listeIdDossier, TreatmentReport rapport, Wait wait)
		{
			BusinessResult resultat = new BusinessResult();

			foreach (Guid idDossier in listeIdDossier)
			{
				StringBuilder commentaireDossier = new StringBuilder();

				BusinessResult<Dossier> brDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(idDossier, Administrations.Enumerations.NiveauContenuDossier.Migration);

				resultat.Merge(brDossier);
				// Because resultat accumulates, one failed load stops the processing of every
				// later company file. Each of those files still gets a report entry and a progress
				// step.
				if (resultat.IsSuccess)
				{
					if (brDossier.Value == null)
					{
						commentaireDossier.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.DossierNonTraite", idDossier.ToString()));
					}
					else
					{
						// Récupération de la longueur du compte avant retaillage
						int longoriginecpt = brDossier.Value.DossierParam.LongueurCompte;

						// La méthode pcs retaillage attend le code du dossier
						BusinessResult brResultTraitementDossier = new BusinessResult();

						bool isDossierGCGI = DossierRules.EstDossierGCGI(brDossier.Value);
						// With interop turned off, the external part is skipped and counts as a
						// success.
						if (ApplicationHelper.EstInteropAutorise)
						{
							using (ParametresGeneraux.Interop.CompteInteropServiceSender compteInteropService = new ParametresGeneraux.Interop.CompteInteropServiceSender())
							{
								brResultTraitementDossier.Merge(compteInteropService.RetailleCpt(tailleCpt, brDossier.Value.Code, isDossierGCGI));
							}
						}

						// Traitement du dossier si les parties réservées aux produits externes ont été retaillées
						if (brResultTraitementDossier.IsSuccess)
						{
							brResultTraitementDossier.Merge(ServiceProviderHelper<ICompteService>.Instance.RetaillerComptes(idDossier, tailleCpt));

							// Ajout de la ligne correspondant à la longueur préalablement récupérée et la longueur après retaillage du compte
							if (brResultTraitementDossier.IsSuccess)
							{
								commentaireDossier.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.DossierTraite", brDossier.Value.Code, longoriginecpt.ToString(CultureInfo.CurrentCulture), tailleCpt.ToString(CultureInfo.CurrentCulture)));
								// Partie migration des dossiers web
								resultat.Merge(RetaillerComptesDossierWeb(brDossier.Value, tailleCpt, commentaireDossier));
							}
							else
							{
								commentaireDossier.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.ProblemeTraitementDossier", brDossier.Value.Code, brResultTraitementDossier.GetAllViolationMessages()));
							}
						}
						else
						{
							commentaireDossier.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.ProblemeTraitementDossier", brDossier.Value.Code, brResultTraitementDossier.GetAllViolationMessages()));
						}
					}
				}
				CompleterCommentaireRapport(rapport, commentaireDossier.ToString());
				wait.ProgressOne();
			}
			return resultat;
		}

		private static BusinessResult RetaillerComptesDossierWeb(Dossier dossier, int tailleCpt, StringBuilder commentaire)
		{
			var brTraitement = new BusinessResult();
			var prefGeneraleDP = new ObjectContext(null).InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description);

			var brGetSynthese = prefGeneraleDP.ChargerSynthese(dossier.Id);
			brTraitement.Merge(brGetSynthese);

			// The web referential is resized only when the fixed-assets web module can be
			// activated for this company file and a connection could be opened.
			if (brGetSynthese.IsSuccessAndNotNull && ModuleAccesImmobilisationsVersWebRules.EstActivable(brGetSynthese.Value))
			{
				var brConnexion = ConnexionMsalHelper.CreerConnexionMsal(dossier.Id);
				brTraitement.Merge(brConnexion);

				if (brConnexion.IsSuccessAndNotNull)
				{
					// Task.Run keeps the awaited call off the calling thread's synchronisation
					// context, so blocking on GetResult here does not deadlock the UI thread.
					Task.Run(async () => { brTraitement.Merge(await MigrateurReferentielVersWeb.RetaillerComptes(new ConnecteurReferentielWeb(brConnexion.Value, ClientContext.Current.InstalledLicence), tailleCpt)); })
					.GetAwaiter()
					.GetResult();
				}
			}

			if (!brTraitement.IsSuccess)
			{
				commentaire.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RetaillerComptes.ProblemeTraitementDossier", dossier.Code, brTraitement.GetAllViolationMessages()));
			}

			return brTraitement;
		}

		/// <summary>
		/// Méthode d'ajout des dossiers en erreur qui n'ont pas pu être traité par le traitement de retaillage.
		/// </summary>
		/// <param name="listeIdDossier">Liste des identifiants des dossiers à traiter.</param>
		/// <param name="rapport">Rapport de traitement.</param>
		/// <param name="listeDossiersErreur">Liste des dossiers en erreur (clé : identifiant du dossier, valeur : liste des intitulés des exercices verrouillés.)</param>
		/// <param name="wait">Wait à alimenter.</param>
		private static void AlimenterRapportDossierEnErreur(List<Guid> listeIdDossier, TreatmentReport rapport, Dictionary<Guid, List<string>> listeDossiersErreur, Wait wait)
		{
			if (!listeDossiersErreur.IsNullOrEmpty())
			{
				StringBuilder commentaire = new StringBuilder();
				foreach (KeyValuePair<Guid, List<string>> dossierErreur in listeDossiersErreur)
				{
					// This changes the caller's list in place, which is what removes rejected
					// company files from the processing that follows.
					listeIdDossier.Remove(dossierErreur.Key);

					foreach (string messageErreur in dossierErreur.Value)
					{
						commentaire.AppendLine(messageErreur);
					}
					// Each rejected company file consumes one progress step, the same as a
					// processed one, so the total matches the initial count.
					wait.ProgressOne();
				}

				CompleterCommentaireRapport(rapport, commentaire.ToString());
			}
		}
		/// <summary>
		/// Méthode permettant de préparer le Wait pour le traitement de retaillage des comptes.
		/// </summary>
		/// <param name="title">Titre de la saisie.</param>
		/// <param name="nbEtapes">Nombre d'étapes de traitement.</param>
		/// <returns>Wait.</returns>
		private static Wait PreparerWaitRetailleComptes(string title, int nbEtapes)
		{
			Wait saisieAttente = new Wait();
			// There is one step more than the number of company files, and it is consumed at once,
			// so that the first step covers the search for company files in error.
			saisieAttente.Start(WaitDialogMode.Jauge, WaitOptions.None, nbEtapes + 1, title, null);
			saisieAttente.ProgressOne();
			return saisieAttente;
		}

		/// <summary>
		/// Retourne un rapport de traitement préparé pour alimenter les comptes en erreur
		/// </summary>
		/// <param name="titre">Titre du rapport</param>
		/// <param name="typeTraitement">Type de traitement du report</param>
		/// <returns>le rapport</returns>
		public static TreatmentReport PreparerRapportTraitement(string titre, EnumTreatmentType typeTraitement)
		{
			return RapportTraitementHelper.Creer(ClientContext.Current.DomainId,
				                                 String.Empty,
				                                 ClientContext.Current.AuthenticatedUser.Login,
				                                 titre,
				                                 Environment.MachineName,
				                                 typeTraitement, null);
		}

		/// <summary>
		/// Méthode permettant de compléter le commentaire
		/// </summary>
		/// <param name="rapport">Rapport de traitement.</param>
		/// <param name="commentaire">Commentaire à ajouter.</param>
		private static void CompleterCommentaireRapport(TreatmentReport rapport, string commentaire)
		{
			RapportTraitementHelper.CompleterCommentaireRapport(rapport, commentaire);
		}

		/// <summary>
		/// Méthode permettant de terminer et d'enregistrer le rapport de traitement.
		/// </summary>
		/// <param name="brRapport">Resultat du rapport de traitement.</param>
		private static BusinessResult MettreAJourDtFinRapport(BusinessResult<TreatmentReport> brRapport)
		{
			BusinessResult resultat = new BusinessResult();
			// The report is ended with the result accumulated so far, so that its final state
			// reflects any errors before it is saved.
			RapportTraitementHelper.TerminerRapport(brRapport.Value, brRapport);


			TreatmentReportParameters reportParams = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { brRapport.Value } };
			// The stream response is disposed right after its result is read.
			using (ServiceModel.Streaming.StreamResponse savebrResult = ServiceProviderHelper<Lanlavik.Progiciel.Treatment.ITreatmentReportService>.Instance.Save(reportParams))
			{
				resultat.Merge(savebrResult.Br);
			}
			return resultat;
		}
		#endregion Utilitaires
		#endregion Méthodes
	}
}
