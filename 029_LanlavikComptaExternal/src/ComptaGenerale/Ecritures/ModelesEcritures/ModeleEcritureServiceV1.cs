using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using CompteService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteService;
using DossierEtalonService = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonService;
using JournalService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalService;
using RoleEtalon = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon;
using ServiceBase = Lanlavik.ServiceModel.ServiceBase;
using ServiceContext = Lanlavik.Progiciel.ServiceModel.ServiceContext;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
	// ReSharper disable once InconsistentNaming
	public class ModeleEcritureServiceV1 : ServiceBase, IModeleEcritureServiceV1
	{
		/// <summary>
		/// Charge la liste des modèles d'écritures du dossier et/ou des dossiers étalons liés
		/// </summary>
		/// <param name="contexte">[In] Contexte externe de l'appel</param>
		/// <param name="parametre">[In] Paramètres de chargement des modèles</param>
		/// <returns>Résultat contenant la liste des descriptions de modèles</returns>
		public SimpleBusinessResultV2<List<EcritureModeleDescriptionV1>> ChargerListeModeleEcriture(ExternalContextV1 contexte, ParamChargementListeModeleEcritureV1 parametre)
		{
			// Entry point for the template list. When DossierId is null or empty, the call still
			// succeeds and returns an empty list. No loading or journal-type work is done in that
			// case.
			var resultat = new SimpleBusinessResultV2<List<EcritureModeleDescriptionV1>>();
			// The external context has to be copied into the ambient ServiceContext before any
			// inner service is called. Those services read ServiceContext.Current, not the
			// contexte parameter.
			ServiceContext.Current.CopyFromExternalContext(contexte);
			var listeModeleDescription = new List<EcritureModeleDescriptionV1>();
			if (!GuidHelper.IsNullOrEmpty(parametre.DossierId))
			{
				// Modèles du dossier
				if (parametre.EstChargementModeleDossierDemande)
				{
					var resultatChargementModeleDossier = ModeleEcritureService.ChargerListeModelesAvecEcriture(parametre.DossierId.Value, contexte.DomainId);
					resultat.Merge(resultatChargementModeleDossier, COSimpleBusinessResultV2.Erreur);
					if (resultat.IsSuccess && resultatChargementModeleDossier.Value != null)
					{
						foreach (EcritureModeleDescription modeleDescription in resultatChargementModeleDossier.Value)
						{
							listeModeleDescription.Add(EcritureModeleDescriptionVersEcritureModeleDescriptionV1(modeleDescription, false, false));
						}
					}
				}

				// Modèles des étalons
				if (resultat.IsSuccess && parametre.EstChargementModeleEtalonDemande)
				{
					// Templates from reference books are loaded for the reference books linked to
					// DossierId. They are not loaded through contexte.DomainId. Each linked
					// reference book supplies its own domain.
					var resultatChargementModeleEtalon = ChargerListeModeleEcritureEtalon(parametre.DossierId.Value, parametre.EstChargementMinimalInfosEtalon);
					resultat.Merge(resultatChargementModeleEtalon, COSimpleBusinessResultV2.Erreur);
					if (resultat.IsSuccess && resultatChargementModeleEtalon.Value != null)
					{
						listeModeleDescription.AddRange(resultatChargementModeleEtalon.Value);
					}
				}

				// Filtre sur les modèles disposant d'une écriture liée
				if (resultat.IsSuccess && parametre.UniquementModeleLieeEcriture)
				{
					// This filter runs after both sources have been merged. It therefore drops
					// templates without a linked entry from both the company's books and the
					// reference books.
					var listeModeleAvecEcriture = new List<EcritureModeleDescriptionV1>();
					foreach (EcritureModeleDescriptionV1 modeleDescription in listeModeleDescription)
					{
						if (modeleDescription.DisposeEcritureLiee)
						{
							listeModeleAvecEcriture.Add(modeleDescription);
						}
					}
					listeModeleDescription = listeModeleAvecEcriture;
				}

				if (resultat.IsSuccess)
				{
					// Journal types are filled in last, so only the templates that survived the
					// filter are processed. On failure Value stays unset, and the caller gets
					// errors with no list at all, not a partial one.
					resultat.Merge(ValuerTypeJournal(parametre, contexte.DomainId, listeModeleDescription), COSimpleBusinessResultV2.Erreur);
				}
			}
			if (resultat.IsSuccess)
			{
				resultat.Value = listeModeleDescription;
			}
			return resultat;
		}

		/// <summary>
		/// Charge un modèle d'écriture depuis un étalon et crée dans le dossier les éléments auxquels il fait référence
		/// </summary>
		/// <param name="contexte">[In] Contexte externe de l'appel</param>
		/// <param name="parametre">[In] Paramètres de chargement du modèle</param>
		/// <returns>Résultat contenant la description du modèle</returns>
		public SimpleBusinessResultV2<EcritureModeleDescriptionV1> ChargerModeleEcritureDepuisEtalon(ExternalContextV1 contexte, ParamChargementModeleEcritureDepuisEtalonV1 parametre)
		{
			var resultat = new SimpleBusinessResultV2<EcritureModeleDescriptionV1>();
			ServiceContext.Current.CopyFromExternalContext(contexte);
			if (!GuidHelper.IsNullOrEmpty(parametre.DossierId))
			{
				// The template is read from the reference book's domain and dossier, not from the
				// company's. The final false asks for the full template description.
				var resultatChargement = new ModeleEcritureService().ChargerModeleEcritureDescriptionSuivantDomaine(parametre.DomaineEtalonId, parametre.DossierEtalonId, parametre.ModeleDescriptionId, false);
				resultat.Merge(resultatChargement, COSimpleBusinessResultV2.Erreur);
				if (resultat.IsSuccess && resultatChargement.Value != null)
				{
					// The conversion is flagged as a reference-book template and not minimal. The
					// full linked entry is needed because its accounts, journal, VAT and activity
					// codes drive the creation step.
					EcritureModeleDescriptionV1 modeleDescription = EcritureModeleDescriptionVersEcritureModeleDescriptionV1(resultatChargement.Value, true, false);
					if (modeleDescription.DisposeEcritureLiee)
					{
						// Every referenced element is created in the company's books before the
						// journal types are filled in. Creating the journal first lets
						// ValuerTypeJournal find its type among the company's journals.
						resultat.Merge(CreerElementsLiesParCodeEtValoriserParametresGenerauxModeleEcritureV1(modeleDescription, parametre), COSimpleBusinessResultV2.Erreur);
					}
					if (resultat.IsSuccess)
					{
						var listeModeleDescription = new List<EcritureModeleDescriptionV1>();
						listeModeleDescription.Add(modeleDescription);
						// The single-template parameter is adapted to the list shape so
						// ValuerTypeJournal can be reused. Only DossierId and ExerciceId are read
						// there.
						var parametreListe = new ParamChargementListeModeleEcritureV1
						{
							DossierId = parametre.DossierId,
							ExerciceId = parametre.ExerciceId
						};
						resultat.Merge(ValuerTypeJournal(parametreListe, contexte.DomainId, listeModeleDescription), COSimpleBusinessResultV2.Erreur);
					}
					if (resultat.IsSuccess)
					{
						resultat.Value = modeleDescription;
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Charge les modèles d'écritures des dossiers étalons valides liés au dossier
		/// </summary>
		/// <param name="dossierId">[In] Id du dossier</param>
		/// <param name="estChargementMinimalInfosEtalon">[In] Indique si seules les informations minimales des écritures liées sont chargées</param>
		/// <returns>Résultat contenant la liste des descriptions de modèles étalons</returns>
		private static BusinessResult<List<EcritureModeleDescriptionV1>> ChargerListeModeleEcritureEtalon(Guid dossierId, bool estChargementMinimalInfosEtalon)
		{
			var resultat = new BusinessResult<List<EcritureModeleDescriptionV1>>();
			var resultatChargementLien = new DossierEtalonService().ChargerListeLienDossierEtalon(dossierId);
			resultat.Merge(resultatChargementLien);
			if (resultat.IsSuccess)
			{
				// Only links valid for the ModeleEcriture role are kept. When none are valid,
				// Value stays null and the caller appends nothing.
				List<LienDossierEtalon> listeLienValide = DossierEtalonRules.DonnerListeLienDossierEtalonValide(resultatChargementLien.Value, RoleEtalon.ModeleEcriture);
				if (listeLienValide.Count > 0)
				{
					resultat.Value = new List<EcritureModeleDescriptionV1>();
					foreach (LienDossierEtalon lienDossierEtalon in listeLienValide)
					{
						// A failure in one reference book merges an error. The loop still calls
						// the later reference books, but their templates are only added while the
						// result is successful.
						var resultatChargementModele = ModeleEcritureService.ChargerListeModelesAvecEcriture(lienDossierEtalon.DossierEtalonId.Value, lienDossierEtalon.DomaineEtalonId);
						resultat.Merge(resultatChargementModele);
						if (resultat.IsSuccess && resultatChargementModele.Value != null)
						{
							foreach (EcritureModeleDescription modeleDescription in resultatChargementModele.Value)
							{
								resultat.Value.Add(EcritureModeleDescriptionVersEcritureModeleDescriptionV1(modeleDescription, true, estChargementMinimalInfosEtalon));
							}
						}
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Crée les éléments liés (éléments auxquels le modèle d'écriture fait référence) et en même temps, il
		/// valorise le membre DescriptionParametresGeneraux de EcritureModeleDescriptionV1 à partir des résultats
		/// </summary>
		/// <param name="modeleDescription">[In-Out] description du modèle édité</param>
		/// <param name="parametreChargement">[In] Paramètres nécessaires pour charger un modèle</param>
		/// <returns>Le résultat </returns>
		private static BusinessResult CreerElementsLiesParCodeEtValoriserParametresGenerauxModeleEcritureV1(EcritureModeleDescriptionV1 modeleDescription, ParamChargementModeleEcritureDepuisEtalonV1 parametreChargement)
		{
			var resultatService = new BusinessResult();
			// Running creation totals are threaded through each Creer* step in turn: accounts,
			// journals, VAT, then activities. Each step stops as soon as the shared result holds
			// an error.
			var resultatCreation = ResultatCreationRules.Initialiser(new ResultatCreation());
			if (modeleDescription.DisposeEcritureLiee)
			{
				// On extrait une liste "distincte" des codes métiers des éléments à créer (compte, journal, tva, activité) pour ensuite les créer à partir de l'étalon
				List<string> listeNumeroCompteDistinct, listeCodeJournalDistinct, listeCodeTvaDistinct;
				List<CodeActivite> listeCodeActiviteDistinct;
				ExtraireDistinctCodesMetiersConcepts(modeleDescription, out listeNumeroCompteDistinct, out listeCodeJournalDistinct, out listeCodeTvaDistinct, out listeCodeActiviteDistinct);

				//Creation des compte
				var resultServiceCreerListeCompte = CreerListeCompte(listeNumeroCompteDistinct, parametreChargement, modeleDescription.Code, resultatCreation);
				resultatService.Merge(resultServiceCreerListeCompte);
				if (resultServiceCreerListeCompte.IsSuccess)
				{
					resultatCreation = resultServiceCreerListeCompte.Value;
				}

				//Creation des journaux
				if (resultatService.IsSuccess)
				{
					resultServiceCreerListeCompte = CreerListeJournal(listeCodeJournalDistinct, parametreChargement, modeleDescription.Code, resultatCreation);
					resultatService.Merge(resultServiceCreerListeCompte);
					if (resultServiceCreerListeCompte.IsSuccess)
					{
						resultatCreation = resultServiceCreerListeCompte.Value;
					}
				}

				//Creation des tva 
				if (resultatService.IsSuccess)
				{
					resultServiceCreerListeCompte = CreerListeTVA(listeCodeTvaDistinct, parametreChargement, modeleDescription.Code, resultatCreation);
					resultatService.Merge(resultServiceCreerListeCompte);
					if (resultServiceCreerListeCompte.IsSuccess)
					{
						resultatCreation = resultServiceCreerListeCompte.Value;
					}
				}

				//Creation des activités
				if (resultatService.IsSuccess)
				{
					resultServiceCreerListeCompte = CreerListeActivite(listeCodeActiviteDistinct, parametreChargement, modeleDescription.Code, resultatCreation);
					resultatService.Merge(resultServiceCreerListeCompte);
					if (resultServiceCreerListeCompte.IsSuccess)
					{
						resultatCreation = resultServiceCreerListeCompte.Value;
					}
				}

				//On rapatrie les id des elements créé pour les mettre dans l'element modele
				if (resultatService.IsSuccess)
				{
					// The four ID lists are only created when DescriptionParametresGeneraux is
					// null. If an existing object has null lists, the AddRange calls would throw.
					if (modeleDescription.EcritureLiee.DescriptionParametresGeneraux == null)
					{
						modeleDescription.EcritureLiee.DescriptionParametresGeneraux = new ParametresGenerauxModeleEcritureV1();
						modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeCompteId = new List<Guid>();
						modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeJournalId = new List<Guid>();
						modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeTVAId = new List<Guid>();
						modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeActiviteId = new List<Guid>();
					}
					// Only the keys of the created-element dictionaries, which are the IDs in the
					// company's books, are sent back to the caller.
					modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeCompteId.AddRange(resultatCreation.ListeCompteCree.Keys);
					modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeJournalId.AddRange(resultatCreation.ListeJournalCree.Keys);
					modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeTVAId.AddRange(resultatCreation.ListeTvaCree.Keys);
					modeleDescription.EcritureLiee.DescriptionParametresGeneraux.ListeActiviteId.AddRange(resultatCreation.ListeActiviteCree.Keys);

				}
			}
			return resultatService;
		}

		/// <summary>
		/// Extrait une liste DISTINCTE des codes metiers des concepts utilisés pour des écritures d'un modèle detion
		/// </summary>
		/// <param name="modeleEtalon">[in] modèle d'écriture</param>
		/// <param name="listeNumeroCompteDistinct">[Out] Liste dintincte des numéros de compte</param>
		/// <param name="listeCodeJournalDistinct">[Out] Liste distincte des code journaux</param>
		/// <param name="listeCodeTVADistinct">[Out] Liste distincte des codes de tva</param>
		/// <param name="listeCodeActiviteDistinct">[Out] Liste distincte des codes d'activités</param>
		private static void ExtraireDistinctCodesMetiersConcepts(EcritureModeleDescriptionV1 modeleEtalon,
			out List<string> listeNumeroCompteDistinct, out List<string> listeCodeJournalDistinct,
			out List<string> listeCodeTVADistinct, out List<CodeActivite> listeCodeActiviteDistinct)
		{
			var listeNumeroCompte = new List<string>();
			var listeCodeJournal = new List<string>();
			var listeCodeTVA = new List<string>();
			var listeCodeActivite = new List<CodeActivite>();

			// Empty or null codes are skipped, so they never reach the creation services.
			// Duplicates are removed at the end with Distinct.
			if (!string.IsNullOrEmpty(modeleEtalon.EcritureLiee.NumeroCompteContrepartie))
			{
				listeNumeroCompte.Add(modeleEtalon.EcritureLiee.NumeroCompteContrepartie);
			}
			if (!string.IsNullOrEmpty(modeleEtalon.EcritureLiee.CodeJournal))
			{
				listeCodeJournal.Add(modeleEtalon.EcritureLiee.CodeJournal);
			}
			// ListeMouvementModele is enumerated without a null check, and a null
			// ListeAffectationAnalytique is treated as empty. In the full conversion they stay null when the source list is null.
			foreach (MouvementModeleV1 mouvementModele in modeleEtalon.EcritureLiee.ListeMouvementModele)
			{
				// Récupération du numero de compte
				if (!string.IsNullOrEmpty(mouvementModele.NumeroCompte))
				{
					listeNumeroCompte.Add(mouvementModele.NumeroCompte);
				}

				// Récupération du code de TVA
				if (!string.IsNullOrEmpty(mouvementModele.CodeTVA))
				{
					listeCodeTVA.Add(mouvementModele.CodeTVA);
				}

				// Récupération du code activité
				foreach (AffectationAnalytiqueMvtModeleV1 affectationAnalytiqueMvtModele in mouvementModele.ListeAffectationAnalytique ?? Enumerable.Empty<AffectationAnalytiqueMvtModeleV1>())
				{
					var codeActivite = new CodeActivite();

					codeActivite.Code = affectationAnalytiqueMvtModele.CodeActivite;
					codeActivite.Decoupe = affectationAnalytiqueMvtModele.CodeDecoupe;

					// Masked activity codes, as decided by CodeActiviteRules, are not created.
					if (!EnumerableHelper.IsNullOrEmpty(codeActivite.Code) && !CodeActiviteRules.EstCodeMasque(codeActivite))
					{
						listeCodeActivite.Add(codeActivite);
					}
				}
			}
			listeNumeroCompteDistinct = listeNumeroCompte.Distinct().ToList();
			listeCodeJournalDistinct = listeCodeJournal.Distinct().ToList();
			listeCodeTVADistinct = listeCodeTVA.Distinct().ToList();
			// Distinct on CodeActivite uses that type's own equality. Whether two equal
			// Code/Decoupe pairs are merged depends on how CodeActivite defines it.
			listeCodeActiviteDistinct = listeCodeActivite.Distinct().ToList();
		}


		/// <summary>
		/// Crée un ensmble comptes par rapport à une liste donnée par l'utilisateur
		/// </summary>
		/// <param name="listeNumeroCompte">[In]Liste des des comptes qu'on sait devoir créer</param>
		/// <param name="parametreChargement">[In]Paramètres de chargement du modèle</param>
		/// <param name="codeEcritureModeleDescription">[In] Code de la description du modèle pour affichage selon les besoins en cas d'erreur</param>
		/// <param name="resultat">[In]Résultat déjà éventuellement rempli de COncept déjà créé</param>
		/// <returns>Resultat des comptes créé fusinoné avec le resultat envoyé éventuellement</returns>
		private static BusinessResult<ResultatCreation> CreerListeCompte(List<string> listeNumeroCompte,
			ParamChargementModeleEcritureDepuisEtalonV1 parametreChargement, string codeEcritureModeleDescription,
			ResultatCreation resultat)
		{
			var serviceResult = new BusinessResult<ResultatCreation> { Value = resultat };

			CompteService compteService = new CompteService();
			foreach (string numeroCompte in listeNumeroCompte)
			{
				// After the first failure the remaining codes are skipped without being attempted.
				// Only that first code is reported, through an error naming the template code and
				// the missing element.
				if (serviceResult.IsSuccess)
				{
					var serviceResultCreation = compteService.CreerCompteDepuisEtalonParNumero(
						parametreChargement.DossierId.Value, parametreChargement.ExerciceId, numeroCompte,
						parametreChargement.DossierEtalonId, parametreChargement.DomaineEtalonId, parametreChargement.TailleNumeroCompte);
					serviceResult.Merge(serviceResultCreation);

					if (serviceResult.IsSuccess)
					{
						// Fusionner folds this creation into the running totals. The caller
						// receives the accumulated ResultatCreation, not just the last one.
						serviceResult.Value = ResultatCreationRules.Fusionner(serviceResultCreation.Value, resultat);
						resultat = serviceResult.Value;
					}
					else
					{
						serviceResult.AddError(
							COBusinessErrorKinds.DonneeIncorrecte,
							"ComptaGenerale.Ecritures.ModelesEcritureErrors.CompteNecessaireV1",
							codeEcritureModeleDescription, numeroCompte);
					}
				}
			}
			return serviceResult;
		}

		/// <summary>
		/// Crée un ensmble de journaux par rapport à une liste donnée par l'utilisateur
		/// </summary>
		/// <param name="listeCodeJournal">[In]Liste des codes des journaux qu'on sait devoir créer</param>
		/// <param name="parametreChargement">[In]Paramètres de chargement du modèle</param>
		/// <param name="codeEcritureModeleDescription">[In] Code de la description du modèle pour affichage selon les besoins en cas d'erreur</param>
		/// <param name="resultat">[In]Résultat déjà éventuellement rempli de COncept déjà créé</param>
		/// <returns>Resultat des journaux créé fusinoné avec le resultat envoyé éventuellement</returns>
		private static BusinessResult<ResultatCreation> CreerListeJournal(List<string> listeCodeJournal,
			ParamChargementModeleEcritureDepuisEtalonV1 parametreChargement, string codeEcritureModeleDescription,
			ResultatCreation resultat)
		{
			var serviceResult = new BusinessResult<ResultatCreation> { Value = resultat };
			JournalService journalService = new JournalService();
			foreach (var codeJournal in listeCodeJournal)
			{
				if (serviceResult.IsSuccess)
				{
					var serviceResultCreation = journalService.CreerJournalDepuisEtalonParCode(
						parametreChargement.DossierId.Value,
						parametreChargement.ExerciceId,
						codeJournal,
						parametreChargement.DossierEtalonId,
						parametreChargement.DomaineEtalonId,
						parametreChargement.TailleNumeroCompte,
						false);
					serviceResult.Merge(serviceResultCreation);

					if (serviceResult.IsSuccess)
					{
						serviceResult.Value = ResultatCreationRules.Fusionner(serviceResultCreation.Value, resultat);
						resultat = serviceResult.Value;
					}
					else
					{
						serviceResult.AddError(
							COBusinessErrorKinds.DonneeIncorrecte,
							"ComptaGenerale.Ecritures.ModelesEcritureErrors.JournalNecessaireV1",
							codeEcritureModeleDescription, codeJournal);
					}
				}
			}
			return serviceResult;
		}

		/// <summary>
		/// Crée un ensmble de tva par rapport à une liste donnée par l'utilisateur
		/// </summary>
		/// <param name="listeCodeTVA">[In]Liste des codes "métiers" des tva qu'on sait devoir créer</param>
		/// <param name="parametreChargement">[In]Paramètres de chargement du modèle</param>
		/// <param name="codeEcritureModeleDescription">[In] Code de la description du modèle pour affichage selon les besoins en cas d'erreur</param>
		/// <param name="resultat">[In]Résultat déjà éventuellement rempli de COncept déjà créé</param>
		/// <returns>Resultat des tva créé fusinoné avec le resultat envoyé éventuellement</returns>
		private static BusinessResult<ResultatCreation> CreerListeTVA(List<string> listeCodeTVA,
			ParamChargementModeleEcritureDepuisEtalonV1 parametreChargement, string codeEcritureModeleDescription,
			ResultatCreation resultat)
		{
			var serviceResult = new BusinessResult<ResultatCreation> { Value = resultat };
			TVAService tvaService = new TVAService();
			foreach (var codeTVA in listeCodeTVA)
			{
				if (serviceResult.IsSuccess)
				{
					var serviceResultCreation = tvaService.CreerTvaDepuisEtalonParCode(
						parametreChargement.DossierId.Value,
						parametreChargement.ExerciceId,
						codeTVA, parametreChargement.DossierEtalonId,
						parametreChargement.DomaineEtalonId,
						parametreChargement.TailleNumeroCompte);
					serviceResult.Merge(serviceResultCreation);

					if (serviceResult.IsSuccess)
					{
						serviceResult.Value = ResultatCreationRules.Fusionner(serviceResultCreation.Value, resultat);
						resultat = serviceResult.Value;
					}
					else
					{
						serviceResult.AddError(
							COBusinessErrorKinds.DonneeIncorrecte,
							"ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeTVAV1",
							codeEcritureModeleDescription, codeTVA);
					}
				}
			}
			return serviceResult;
		}

		/// <summary>
		/// Crée un ensmble de codes activite par rapport à une liste CodeActivite donnée par l'utilisateur
		/// </summary>
		/// <param name="listeCodeActivite">[In]Liste des objet Codeactivite qu'on sait devoir créer</param>
		/// <param name="parametreChargement">[In]Paramètres de chargement du modèle</param>
		/// <param name="codeEcritureModeleDescription">[In] Code de la description du modèle pour affichage selon les besoins en cas d'erreur</param>
		/// <param name="resultat">[In]Résultat déjà éventuellement rempli de Concept déjà créé</param>
		/// <returns>Resultat des activités créé fusinoné avec le resultat envoyé éventuellement</returns>
		private static BusinessResult<ResultatCreation> CreerListeActivite(List<CodeActivite> listeCodeActivite,
			ParamChargementModeleEcritureDepuisEtalonV1 parametreChargement, string codeEcritureModeleDescription,
			ResultatCreation resultat)
		{
			var serviceResult = new BusinessResult<ResultatCreation> { Value = resultat };
			ActiviteService activiteService = new ActiviteService();
			foreach (var codeActivite in listeCodeActivite)
			{
				if (serviceResult.IsSuccess)
				{
					var serviceResultCreation = activiteService.CreerActiviteDepuisEtalonParCode(
						parametreChargement.DossierId.Value,
						parametreChargement.ExerciceId,
						codeActivite,
						parametreChargement.DossierEtalonId,
						parametreChargement.DomaineEtalonId);
					serviceResult.Merge(serviceResultCreation);

					if (serviceResult.IsSuccess)
					{
						serviceResult.Value = ResultatCreationRules.Fusionner(serviceResultCreation.Value, resultat);
						resultat = serviceResult.Value;
					}
					else
					{
						serviceResult.AddError(
							COBusinessErrorKinds.DonneeIncorrecte,
							"ComptaGenerale.Ecritures.ModelesEcritureErrors.ActiviteNecessaireV1",
							codeEcritureModeleDescription, codeActivite.Code);
					}
				}
			}
			return serviceResult;
		}

		/// <summary>
		/// Valorise les codes (fonctionnels) des types de journaux et retourne un résultat 'BusinessResult non typé)
		/// </summary>
		/// <param name="parametre">[In] paramètre de chargement des modèles</param>
		/// <param name="domaineId">[In] Id du domaine</param>
		/// <param name="listeModeleDescriptionV1">[In-out] : Liste des  descriptions des modèles dont on va valoriser l'éventuel élément </param>
		/// <returns>Résultat qui contient éventuellement des erreurs</returns>
		private static BusinessResult ValuerTypeJournal(ParamChargementListeModeleEcritureV1 parametre, int domaineId,
			List<EcritureModeleDescriptionV1> listeModeleDescriptionV1)
		{
			var resultat = new BusinessResult();
			var dicoCodeTypeJournal = new Dictionary<string, TypeJournalV1>();
			JournalService journalService = new JournalService();
			// The dictionary maps journal code to type. The current fiscal year's journals are
			// added first, and because existing keys are never overwritten, the first source wins.
			resultat.Merge(CompleterDictionnaireTypeJournal(domaineId, parametre.DossierId.Value, parametre.ExerciceId, dicoCodeTypeJournal, journalService));

			if (resultat.IsSuccess)
			{
				// On charge les journaux de l'éventuel exercice supplémentaire pour récupérer le type. Cela permet de gérer le cas 
				// des journaux de ce type qui peuvent être renseignées sur ces modèles d'écritures
				ExerciceService exerciceService = new ExerciceService();
				var serviceResultChargementListeExercice = exerciceService.ChargerListeExerciceOuvert(parametre.DossierId.Value);
				resultat.Merge(serviceResultChargementListeExercice);
				if (serviceResultChargementListeExercice.IsSuccess)
				{
					if (serviceResultChargementListeExercice.Value != null &&
					    serviceResultChargementListeExercice.Value.HasMoreOneElement())
					{
						// When more than one fiscal year is open, the first open year other than
						// ExerciceId is also searched. A template may name a journal that exists
						// only in that year. Any further open years are ignored.
						Exercice exerciceSup = serviceResultChargementListeExercice.Value.FirstOrDefault(e =>
							!GuidHelper.IsEqual(e.Id, parametre.ExerciceId));
						if (exerciceSup != null)
						{
							resultat.Merge(CompleterDictionnaireTypeJournal(domaineId, parametre.DossierId.Value, exerciceSup.Id,
								dicoCodeTypeJournal, journalService));
						}
					}
				}
			}

			// On complèete le disctionnaire avec les journaux étalon pour les modèles issues des étalons 
			if (resultat.IsSuccess)
			{
				var listeIdDossierTraiteEtalon = new List<Guid>();
				foreach (var modeleDescription in listeModeleDescriptionV1)
				{
					if (modeleDescription.EstModeleEtalon)
					{
						// Each reference book's journals are loaded once, even when many templates
						// come from it. The dossier is only marked as handled after a successful
						// load.
						if (!listeIdDossierTraiteEtalon.Contains(modeleDescription.DossierId))
						{
							var serviceResultChargementListeJournalDossierEtalon = journalService.ChargerListeJournalEtalon(modeleDescription.DossierId, NiveauContenuJournal.Reference);
							resultat.Merge(serviceResultChargementListeJournalDossierEtalon);
							if (resultat.IsSuccess && serviceResultChargementListeJournalDossierEtalon.Value != null)
							{
								foreach (JournalEtalon journalEtalon in serviceResultChargementListeJournalDossierEtalon.Value)
								{
									// Journals of the company's books keep priority over
									// reference-book journals that share the same code.
									if (!dicoCodeTypeJournal.ContainsKey(journalEtalon.Code))
									{
										dicoCodeTypeJournal.Add(journalEtalon.Code, JournalV1Transformation.TransformerTypeJournal(journalEtalon.TypeJournal));
									}
								}
								listeIdDossierTraiteEtalon.Add(modeleDescription.DossierId);
							}
						}
					}
				}
			}

			// On complètent les modèles avec les types de journaux, au cas où ils sont utilisés
			if (resultat.IsSuccess)
			{
				foreach (EcritureModeleDescriptionV1 modeleDescription in listeModeleDescriptionV1)
				{
					TypeJournalV1 typeJournal;
					// The types found are only applied to templates that have a linked entry. A
					// null CodeJournal is skipped, since TryGetValue would throw ArgumentNullException.
					if (modeleDescription.EcritureLiee != null &&
						modeleDescription.EcritureLiee.CodeJournal != null &&
						dicoCodeTypeJournal.TryGetValue(modeleDescription.EcritureLiee.CodeJournal, out typeJournal))
					{
						modeleDescription.EcritureLiee.TypeJournal = typeJournal;
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Tente d'enrichir le dictionnaire avec les journaux d'un dossier passé en paramètre pour avoir leur type
		/// </summary>
		/// <param name="domaineId">[In]id du domaine</param>
		/// <param name="dossierId">[In]id du dossier</param>
		/// <param name="exerciceId">[In]id de l'exercice</param>
		/// <param name="dicoCodeTypeJournal">[In-Out] Dictionnaire à compléter avec les infos de journaux</param>
		/// <param name="journalService">[In]Service utilisé pour charger les journaux</param>
		/// <returns>Résultat non typé, embarquant éventuellement  des infos ou erreurs en infromations complémentaires</returns>
		private static BusinessResult CompleterDictionnaireTypeJournal(int domaineId, Guid dossierId, Guid exerciceId,
			Dictionary<string, TypeJournalV1> dicoCodeTypeJournal, JournalService journalService)
		{
			var resultatTraitement = new BusinessResult();
			var serviceResultChargementDossier = journalService.ChargerListeJournal(domaineId, dossierId, exerciceId);
			resultatTraitement.Merge(serviceResultChargementDossier);
			if (resultatTraitement.IsSuccess && serviceResultChargementDossier.Value != null)
			{
				foreach (var journal in serviceResultChargementDossier.Value)
				{
					if (!dicoCodeTypeJournal.ContainsKey(journal.Code))
					{
						dicoCodeTypeJournal.Add(journal.Code, JournalV1Transformation.TransformerTypeJournal(journal.TypeJournal));
					}
				}
			}
			return resultatTraitement;
		}

		/// <summary>
		/// Transforme une description de modèle d'écriture en sa version externe
		/// </summary>
		/// <param name="modeleOrigine">[In] Description du modèle d'origine</param>
		/// <param name="estModeleEtalon">[In] Indique si le modèle provient d'un étalon</param>
		/// <param name="estChargementMinimalInfosEtalon">[In] Indique si seules les informations minimales de l'écriture liée sont reprises</param>
		/// <returns>Description externe du modèle</returns>
		private static EcritureModeleDescriptionV1 EcritureModeleDescriptionVersEcritureModeleDescriptionV1(EcritureModeleDescription modeleOrigine,
			bool estModeleEtalon, bool estChargementMinimalInfosEtalon)
		{
			var modeleDescription = new EcritureModeleDescriptionV1();
			if (modeleOrigine != null)
			{
				modeleDescription.Id = modeleOrigine.Id;
				modeleDescription.DomaineId = modeleOrigine.IdDomaine;
				modeleDescription.DossierId = modeleOrigine.IdDossier;
				modeleDescription.Libelle = modeleOrigine.Libelle;
				modeleDescription.EstModeleEtalon = estModeleEtalon;
				modeleDescription.Categorie = EcritureModeleCategorieVersEcritureModeleCategorieV1(modeleOrigine.Categorie);
				modeleDescription.Code = modeleOrigine.Code;
				modeleDescription.DateProchaineEcheance = modeleOrigine.ProchaineEcheance;
				modeleDescription.DisposeEcritureLiee = modeleOrigine.DisposeEcritureLiee;
				modeleDescription.EstMontantRepris = modeleOrigine.RepriseMontants;
				modeleDescription.JourEcheance1 = modeleOrigine.JourEcheance1;
				modeleDescription.JourEcheance2 = modeleOrigine.JourEcheance2;
				modeleDescription.Periodicite = PeriodiciteEcritureModeleVersPeriodiciteEcritureModeleV1(modeleOrigine.Periodicite);
				if (modeleOrigine.DisposeEcritureLiee)
				{
					modeleDescription.EcritureLiee = new EcritureModeleV1();
					// In minimal mode only the entry ID and journal code are copied. The code is
					// enough for the journal type to be filled in afterwards. Movements, accounts
					// and amounts are left out.
					if (estChargementMinimalInfosEtalon)
					{
						modeleDescription.EcritureLiee.Id = modeleOrigine.EcritureLiee.Id;
						modeleDescription.EcritureLiee.CodeJournal = modeleOrigine.EcritureLiee.JournalCode;
					}
					else
					{
						modeleDescription.EcritureLiee = EcritureModeleVersEcritureModeleV1(modeleOrigine.EcritureLiee);
					}
				}
				else
				{
					modeleDescription.EcritureLiee = null;
				}
			}
			return modeleDescription;
		}

		/// <summary>
		/// Transforme une écriture de modèle en sa version externe
		/// </summary>
		/// <param name="ecritureModeleOrigine">[In] Ecriture du modèle d'origine</param>
		/// <returns>Ecriture externe, null si l'origine est null</returns>
		private static EcritureModeleV1 EcritureModeleVersEcritureModeleV1(EcritureModele ecritureModeleOrigine)
		{
			EcritureModeleV1 ecritureModele = null;
			if (ecritureModeleOrigine != null)
			{
				ecritureModele = new EcritureModeleV1
				{
					Id = ecritureModeleOrigine.Id,
					DatePiece = ecritureModeleOrigine.DatePiece,
					Libelle = ecritureModeleOrigine.Libelle,
					MontantCredit = ecritureModeleOrigine.MontantCredit,
					MontantDebit = ecritureModeleOrigine.MontantDebit,
					NumeroCompteContrepartie = ecritureModeleOrigine.CompteContrepartieCode,
					NumeroFacture = ecritureModeleOrigine.NoFacture,
					NumeroPiece = ecritureModeleOrigine.NoPiece,
					TypeDocument = EcritureRules.TypeDocumentVersTypeDocumentV1(ecritureModeleOrigine.TypeDocument),
					MasqueSaisieEcriture = EcritureRules.MasqueSaisieEcritureVersMasqueSaisieEcritureV1(ecritureModeleOrigine.MasqueSaisieEcriture)
				};
				// DescriptionParametresGeneraux starts out null. It is only filled when elements
				// are created from a reference book.
				ecritureModele.DescriptionParametresGeneraux = null;
				if (ecritureModeleOrigine.ListeMouvementModele != null)
				{
					ecritureModele.ListeMouvementModele = new List<MouvementModeleV1>();
					for (int i = 0; i < ecritureModeleOrigine.ListeMouvementModele.Count; i++)
					{
						ecritureModele.ListeMouvementModele.Add(MouvementModeleVersMouvementModeleV1(ecritureModeleOrigine.ListeMouvementModele[i]));
					}
				}
				ecritureModele.CodeJournal = ecritureModeleOrigine.JournalCode;
				// TypeJournal is left null here and filled in later by ValuerTypeJournal.
				ecritureModele.TypeJournal = null;
			}
			return ecritureModele;
		}

		/// <summary>
		/// Transforme un mouvement de modèle en sa version externe
		/// </summary>
		/// <param name="mouvementOrigine">[In] Mouvement d'origine</param>
		/// <returns>Mouvement externe, null si l'origine est null</returns>
		private static MouvementModeleV1 MouvementModeleVersMouvementModeleV1(MouvementModele mouvementOrigine)
		{
			MouvementModeleV1 mouvementModele = null;
			if (mouvementOrigine != null)
			{
				mouvementModele = new MouvementModeleV1
				{
					Id = mouvementOrigine.Id,
					CodeProduit = mouvementOrigine.CodeProduit,
					CodeTVA = mouvementOrigine.TVACode,
					Date1 = mouvementOrigine.Date1,
					Date2 = mouvementOrigine.Date2,
					Libelle = mouvementOrigine.Libelle,
					MontantCredit = mouvementOrigine.MontantCredit,
					MontantDebit = mouvementOrigine.MontantDebit,
					Numero = mouvementOrigine.Numero,
					NumeroCompte = mouvementOrigine.CompteNumero,
					NumeroOrdre = mouvementOrigine.NoOrdre,
					NumeroPiece = mouvementOrigine.NoPiece,
					Quantite1 = mouvementOrigine.Quantite1,
					Quantite2 = mouvementOrigine.Quantite2,
					Quantite3 = mouvementOrigine.Quantite3,
					Quantite4 = mouvementOrigine.Quantite4,
					Quantite5 = mouvementOrigine.Quantite5,
					TauxTVA = mouvementOrigine.TauxTVA
				};
				mouvementModele.ClasseEcriture = ClasseEcritureVersClasseEcritureV1(mouvementOrigine.ClasseEcriture);
				mouvementModele.TypeMouvementTVA = TypeMouvementTVAVersTypeMouvementTVAV1(mouvementOrigine.TypeMouvementTVA);
				mouvementModele.QualifiantMouvement = QualifiantMouvementVersQualifiantMouvementV1(mouvementOrigine.QualifiantMouvement);
				if (mouvementOrigine.ListeAffectationAnalytique != null)
				{
					mouvementModele.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtModeleV1>();
					for (int i = 0; i < mouvementOrigine.ListeAffectationAnalytique.Count; i++)
					{
						mouvementModele.ListeAffectationAnalytique.Add(AffectationAnalytiqueMvtModeleVerAffectationAnalytiqueMvtModeleV1(mouvementOrigine.ListeAffectationAnalytique[i]));
					}
				}
			}
			return mouvementModele;
		}

		/// <summary>
		/// Transforme une catégorie de modèle en sa version externe
		/// </summary>
		/// <param name="categorieOrigine">[In] Catégorie d'origine</param>
		/// <returns>Catégorie externe, null si l'origine est null</returns>
		private static EcritureModeleCategorieV1 EcritureModeleCategorieVersEcritureModeleCategorieV1(EcritureModeleCategorie categorieOrigine)
		{
			EcritureModeleCategorieV1 categorie = null;
			if (categorieOrigine != null)
			{
				categorie = new EcritureModeleCategorieV1
				{
					Id = categorieOrigine.Id,
					DomaineId = categorieOrigine.IdDomaine,
					DossierId = categorieOrigine.IdDossier,
					Libelle = categorieOrigine.Libelle
				};
			}
			return categorie;
		}

		/// <summary>
		/// Transforme une affectation analytique de mouvement de modèle en sa version externe
		/// </summary>
		/// <param name="affectationAnalytiqueOrigine">[In] Affectation d'origine</param>
		/// <returns>Affectation externe, null si l'origine est null</returns>
		private static AffectationAnalytiqueMvtModeleV1 AffectationAnalytiqueMvtModeleVerAffectationAnalytiqueMvtModeleV1(AffectationAnalytiqueMvtModele affectationAnalytiqueOrigine)
		{
			AffectationAnalytiqueMvtModeleV1 affectationAnalytique = null;
			if (affectationAnalytiqueOrigine != null)
			{
				affectationAnalytique = new AffectationAnalytiqueMvtModeleV1
				{
					CodeActivite = affectationAnalytiqueOrigine.CodeActivite,
					CodeAxe = affectationAnalytiqueOrigine.CodeAxe,
					CodeDecoupe = affectationAnalytiqueOrigine.CodeDecoupe,
					CodeQuantite = affectationAnalytiqueOrigine.CodeQuantite,
					EstRepartitionProrata = affectationAnalytiqueOrigine.EstRepartitionProrata,
					Ordre = affectationAnalytiqueOrigine.Ordre,
					Pourcentage = affectationAnalytiqueOrigine.Prc
				};
			}
			return affectationAnalytique;
		}

		/// <summary>
		/// Transforme le qualifiant d'un mouvement en sa version externe
		/// </summary>
		/// <param name="qualifiantMouvementOrigine">[In] Qualifiant d'origine</param>
		/// <returns>Qualifiant externe, null si l'origine n'a pas de valeur</returns>
		private static QualifiantMouvementV1? QualifiantMouvementVersQualifiantMouvementV1(QualifiantMouvement? qualifiantMouvementOrigine)
		{
			QualifiantMouvementV1? qualifiantMouvement = null;
			if (qualifiantMouvementOrigine.HasValue)
			{
				switch (qualifiantMouvementOrigine.Value)
				{
					case QualifiantMouvement.Achat:
						qualifiantMouvement = QualifiantMouvementV1.Achat;
						break;
					case QualifiantMouvement.Vente:
						qualifiantMouvement = QualifiantMouvementV1.Vente;
						break;
					case QualifiantMouvement.Immobilisation:
						qualifiantMouvement = QualifiantMouvementV1.Immobilisation;
						break;
					case QualifiantMouvement.Cession:
						qualifiantMouvement = QualifiantMouvementV1.Cession;
						break;
					case QualifiantMouvement.Stock:
						qualifiantMouvement = QualifiantMouvementV1.Stock;
						break;
					case QualifiantMouvement.Emprunt:
						qualifiantMouvement = QualifiantMouvementV1.Emprunt;
						break;
					case QualifiantMouvement.Salaire:
						qualifiantMouvement = QualifiantMouvementV1.Salaire;
						break;
					case QualifiantMouvement.Social:
						qualifiantMouvement = QualifiantMouvementV1.Social;
						break;
					case QualifiantMouvement.Fiscal:
						qualifiantMouvement = QualifiantMouvementV1.Fiscal;
						break;
					case QualifiantMouvement.Banque:
						qualifiantMouvement = QualifiantMouvementV1.Banque;
						break;
					case QualifiantMouvement.Divers:
						qualifiantMouvement = QualifiantMouvementV1.Divers;
						break;
					// Any unmapped origin value becomes Aucun, not null. Null is kept only for a
					// missing origin.
					default:
						qualifiantMouvement = QualifiantMouvementV1.Aucun;
						break;
				}
			}
			return qualifiantMouvement;
		}

		/// <summary>
		/// Transforme la périodicité d'un modèle en sa version externe
		/// </summary>
		/// <param name="periodiciteOrigine">[In] Périodicité d'origine</param>
		/// <returns>Périodicité externe</returns>
		private static PeriodiciteEcritureModeleV1 PeriodiciteEcritureModeleVersPeriodiciteEcritureModeleV1(PeriodiciteEcritureModele periodiciteOrigine)
		{
			// Unlisted periodicities fall back to Aucune.
			PeriodiciteEcritureModeleV1 periodicite = PeriodiciteEcritureModeleV1.Aucune;
			switch (periodiciteOrigine)
			{
				case PeriodiciteEcritureModele.Aucune:
					periodicite = PeriodiciteEcritureModeleV1.Aucune;
					break;
				case PeriodiciteEcritureModele.Mensuelle:
					periodicite = PeriodiciteEcritureModeleV1.Mensuelle;
					break;
				case PeriodiciteEcritureModele.Bimestrielle:
					periodicite = PeriodiciteEcritureModeleV1.Bimestrielle;
					break;
				case PeriodiciteEcritureModele.Trimestrielle:
					periodicite = PeriodiciteEcritureModeleV1.Trimestrielle;
					break;
				case PeriodiciteEcritureModele.Quadrimestrielle:
					periodicite = PeriodiciteEcritureModeleV1.Quadrimestrielle;
					break;
				case PeriodiciteEcritureModele.Semestrielle:
					periodicite = PeriodiciteEcritureModeleV1.Semestrielle;
					break;
				case PeriodiciteEcritureModele.Annuelle:
					periodicite = PeriodiciteEcritureModeleV1.Annuelle;
					break;
				case PeriodiciteEcritureModele.Hebdomadaire:
					periodicite = PeriodiciteEcritureModeleV1.Hebdomadaire;
					break;
				case PeriodiciteEcritureModele.Quotidienne:
					periodicite = PeriodiciteEcritureModeleV1.Quotidienne;
					break;
			}
			return periodicite;
		}

		/// <summary>
		/// Transforme la classe d'écriture en sa version externe
		/// </summary>
		/// <param name="classeEcritureOrigine">[In] Classe d'origine</param>
		/// <returns>Classe externe</returns>
		private static ClasseEcritureV1 ClasseEcritureVersClasseEcritureV1(ClasseEcriture classeEcritureOrigine)
		{
			// Unlisted classes fall back to Normale.
			ClasseEcritureV1 classeEcriture = ClasseEcritureV1.Normale;
			switch (classeEcritureOrigine)
			{
				case ClasseEcriture.Normale:
					classeEcriture = ClasseEcritureV1.Normale;
					break;
				case ClasseEcriture.Simulation:
					classeEcriture = ClasseEcritureV1.Simulation;
					break;
				case ClasseEcriture.Situation:
					classeEcriture = ClasseEcritureV1.Situation;
					break;
				case ClasseEcriture.Extracomptable:
					classeEcriture = ClasseEcritureV1.Extracomptable;
					break;
			}
			return classeEcriture;
		}

		/// <summary>
		/// Transforme le type de mouvement de TVA en sa version externe
		/// </summary>
		/// <param name="typeMouvementTVA">[In] Type d'origine</param>
		/// <returns>Type externe, null si l'origine n'a pas de valeur</returns>
		private static TypeMouvementTVAV1? TypeMouvementTVAVersTypeMouvementTVAV1(TypeMouvementTVA? typeMouvementTVA)
		{
			TypeMouvementTVAV1? typeMouvement = null;
			if (typeMouvementTVA.HasValue)
			{
				switch (typeMouvementTVA.Value)
				{
					case TypeMouvementTVA.Encaissement:
						typeMouvement = TypeMouvementTVAV1.Encaissement;
						break;
					// Every value other than Encaissement maps to Debit.
					default:
						typeMouvement = TypeMouvementTVAV1.Debit;
						break;
				}
			}
			return typeMouvement;
		}
	}
}
