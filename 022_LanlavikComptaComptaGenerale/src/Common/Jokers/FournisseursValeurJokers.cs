using System;
using System.Globalization;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Fournisseurs de valeurs de jokers pour les éditions et le paramétrage en général
	/// Ne pas utiliser le WCF retour car ces méthodes sont également appelées côté serveur
	/// </summary>
	public class FournisseursValeurJokers : IFournisseursValeurJokers
	{
		#region Propriétés

		/// <summary>
		/// Contexte applicatif des objets métiers
		/// </summary>
		private ObjectContext _contexteInstanceFor;

		/// <summary>
		/// Accesseur
		/// </summary>
		private ObjectContext ContexteInstanceFor
		{
			// Created on first use and reused by every data provider lookup of this instance.
			get
			{
				if (_contexteInstanceFor == null)
				{
					_contexteInstanceFor = new ObjectContext();
				}
				return _contexteInstanceFor;
			}
		}
		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Affecter les valeurs de l'exercice
		/// </summary>
		/// <param name="valeurJokers">Mise a jour de la valeur des jokers </param>
		/// <param name="idDossier">Dossier en cours</param>
		/// <param name="idExercice">Exercice en cours</param>
		/// <returns>Résultat de l'opération</returns>
		private BusinessResult AffecterValeursExercice(ValeurJokers valeurJokers, Guid idDossier, Guid idExercice)
		{
			BusinessResult retVal = new BusinessResult();
			// An empty Guid skips the load and still reports success, leaving the fiscal-year
			// placeholders at their defaults.
			if (!idExercice.IsNullOrEmpty()) // Il faut un Exercice dans le cas des Jokers métiers
			{
				BusinessResult<Exercice> resultInit = ContexteInstanceFor.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(idDossier, idExercice);
				retVal.Merge(resultInit);

				if (retVal.IsSuccess && resultInit.Value != null)
				{
					valeurJokers.CodeExoFinN = resultInit.Value.Code;
					valeurJokers.DateDebutExo = resultInit.Value.DtDeb;
					valeurJokers.DateFinExo = resultInit.Value.DtFin;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Affecter les valeurs du dossier
		/// </summary>
		/// <param name="valeurJokers">Mise a jour de la valeur des jokers</param>
		/// <param name="idDossier">Dossier en cours</param>
		/// <returns>Résultat de l'opération</returns>
		private BusinessResult AffecterValeursDossier(ValeurJokers valeurJokers, Guid idDossier)
		{
			BusinessResult retVal = new BusinessResult();
			if (!idDossier.IsNullOrEmpty())
			{
				BusinessResult<Dossier> resultInit = ContexteInstanceFor.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(idDossier);
				retVal.Merge(resultInit);

				if (retVal.IsSuccess && resultInit.Value != null)
				{
					valeurJokers.CodeDossier = resultInit.Value.Code;

					// Company data is looked up only for a file flagged as a company that has its
					// company link filled in.
					if (resultInit.Value.EstEntreprise && resultInit.Value.DossierEntreprise != null)
					{
					   retVal.Merge(AffecterValeursDPEntreprise(valeurJokers, resultInit.Value.DossierEntreprise.EntrepriseId));

						// The company's legal form is read only when the company file data loaded
						// without error.
						if(retVal.IsSuccess)
						{
							retVal.Merge(AffecterValeursEntreprise(valeurJokers, resultInit.Value.DossierEntreprise.EntrepriseId));
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Affecter les valeurs de l'entreprise liée au dossier
		/// </summary>
		/// <param name="valeurJokers">Mise a jour de la valeur des jokers</param>
		/// <param name="entrepriseId">Dossier en cours</param>
		/// <returns>Résultat de l'opération</returns>
		private BusinessResult AffecterValeursDPEntreprise(ValeurJokers valeurJokers, Guid entrepriseId)
		{
			BusinessResult retVal = new BusinessResult();

			BusinessResult<DPEntreprise> resultDossier = ContexteInstanceFor.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(entrepriseId);
			retVal.Merge(resultDossier);

			if (retVal.IsSuccess && resultDossier.Value != null)
			{
			    valeurJokers.NomDossier = resultDossier.Value.LibelleDossier;
				valeurJokers.NumSiret = resultDossier.Value.NumeroSiret;
				valeurJokers.CategorieRevenu = resultDossier.Value.CodeCategorieRevenu;
				
				if(resultDossier.Value.Entreprise != null)
				{
				    valeurJokers.Groupe = resultDossier.Value.Entreprise.CodeGroupe;
					if (resultDossier.Value.Entreprise.Site != null)
					{
						valeurJokers.Site = resultDossier.Value.Entreprise.Site.CodeSite;
					}
				}
				if (!resultDossier.Value.CollaResp.IsNullOrEmpty())
				{
					// Only the first responsible collaborator is used.
					valeurJokers.CollaResp =resultDossier.Value.CollaResp[0].Code;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Affecter les valeurs de l'entreprise liée au dossier
		/// </summary>
		/// <param name="valeurJokers">Mise a jour de la valeur des jokers</param>
		/// <param name="entrepriseId">Dossier en cours</param>
		/// <returns>Résultat de l'opération</returns>
		private BusinessResult AffecterValeursEntreprise(ValeurJokers valeurJokers, Guid entrepriseId)
		{
			BusinessResult retVal = new BusinessResult();
				
			BusinessResult<Entreprise> result = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(entrepriseId);
			retVal.Merge(result);

			if (result.IsSuccess && result.Value != null)
			{

				// Value.Description is used without a null check, unlike the other navigations in
				// this class.
				string codeInsee = result.Value.Description.CategorieJuridique;
				if (codeInsee.IsNotNullOrEmpty())
				{
					BusinessResult<CategorieJuridique> resultAction = ContexteInstanceFor.
						InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new CategorieJuridique { CodeInsee = codeInsee });
					retVal.Merge(resultAction);

					if (retVal.IsSuccess && resultAction.Value != null)
					{
						valeurJokers.FormeJuridique = resultAction.Value.LibelleCourt;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Affecter les valeurs des éléments passes en filtres d'édition
		/// </summary>
		/// <param name="valeurJokers">Mise a jour des valeurs de la jokers</param>
		/// <param name="filtresEdition">filtres d'édition</param>
		/// <returns>Résultat de l'opération</returns>
		private static void AffecterValeursFiltresEdition(ValeurJokers valeurJokers, FiltresEdition filtresEdition)
		{
			if (filtresEdition != null)
			{
				valeurJokers.DateDebutEditionN = filtresEdition.DateDebutN;
				valeurJokers.DateFinEditionN = filtresEdition.DateFinN;
				// The period placeholders take the same dates as the current-year report dates.
				valeurJokers.DateDebutPeriode = filtresEdition.DateDebutN;
				valeurJokers.DateFinPeriode = filtresEdition.DateFinN;
				// Built from the report end date in year-month form, for example 31/03/2024 gives
				// 202403; with no filters it stays unset.
				valeurJokers.AnneeMois = valeurJokers.DateFinEditionN.ToString("yyyyMM", CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Affecter les données liées à l'état au valeurs des jokers
		/// </summary>
		/// <param name="valeurJokers">Mise a jour des valeurs des jokers</param>
		/// <param name="etat">Etat selectionne</param>
		private static void AffecterValeursEtat(ValeurJokers valeurJokers, Etat etat)
		{
			if (etat != null)
			{
				valeurJokers.CodeEtat = etat.Code;
				valeurJokers.LibEtat = etat.Libelle;
				if (etat.Version != null)
				{
					valeurJokers.Millesime = etat.Version.Millesime;
					valeurJokers.CheminGedEtat = etat.Version.RepertoirePdfGed;
				}
			}
		}

		/// <summary>
		/// Renvoyer les valeurs des jokers pour les éditions et le paramétrages en général
		/// </summary>
		/// <param name="idDossier">Dossier en cours</param>
		/// <param name="idExercice">Exercice en cours</param>
		/// <param name="codeCollaborateur">Identifiant du collaborateur loggué</param>
		/// <param name="etat">Etat sélectionné</param>
		/// <param name="filtresEdition">Filtres choisis pour l'édition</param>
		/// <param name="destinataireEdition">Type de destinataire de l'édition's</param>
		/// <returns>Objet encapsulant les valeurs de jokers</returns>
		public BusinessResult<ValeurJokers> FournirValeurJokers(Guid idDossier, Guid idExercice, string codeCollaborateur, Etat etat, FiltresEdition filtresEdition, DestinataireEdition? destinataireEdition)
		{
			// The current user's code is always set, even when every later lookup fails.
			BusinessResult<ValeurJokers> result = new BusinessResult<ValeurJokers> { Value = new ValeurJokers { CodeUtilisateurCourant = codeCollaborateur } };
			if (destinataireEdition.HasValue)
			{
				result.Value.Destinataire = destinataireEdition.Value.GetResourceString();
			}
			AffecterValeursEtat(result.Value, etat);
			AffecterValeursFiltresEdition(result.Value, filtresEdition);

			// The file is processed before the fiscal year. Because results are merged without
			// stopping, the fiscal year is still loaded when the file fails, and the filter and
			// report values are set whatever happens.
			result.Merge(AffecterValeursDossier(result.Value, idDossier));
			result.Merge(AffecterValeursExercice(result.Value, idDossier, idExercice));

			return result;
		}

		/// <summary>
		/// Renvoyer les valeurs des jokers pour la télétransmission EDI-TDFC
		/// </summary>
		/// <param name="idDossier">Dossier en cours</param>
		/// <param name="idExercice">Exercice en cours</param>
		/// <param name="codeDestinataire">Code du destinataire de la télétransmission</param>
		/// <param name="millesimeLiasse">Millésime de la liasse</param>
		/// <returns>Objet encapsulant les valeurs de jokers</returns>
		public BusinessResult<ValeurJokersEDITDFC> FournirValeurJokersEDITDFC(Guid idDossier, Guid idExercice, string codeDestinataire, string millesimeLiasse)
		{
			BusinessResult<ValeurJokersEDITDFC> result = new BusinessResult<ValeurJokersEDITDFC> { Value = new ValeurJokersEDITDFC { CodeDestinataire = codeDestinataire, Millesime = millesimeLiasse } };

			// Le dossier et son entreprise donnent le code du dossier et le SIRET.
			if (!idDossier.IsNullOrEmpty())
			{
				BusinessResult<Dossier> resultDossier = ContexteInstanceFor.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(idDossier);
				result.Merge(resultDossier);
				if (resultDossier.IsSuccess && resultDossier.Value != null)
				{
					result.Value.CodeDossier = resultDossier.Value.Code;
					if (resultDossier.Value.EstEntreprise && resultDossier.Value.DossierEntreprise != null)
					{
						BusinessResult<DPEntreprise> resultDPEntreprise = ContexteInstanceFor.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(resultDossier.Value.DossierEntreprise.EntrepriseId);
						result.Merge(resultDPEntreprise);
						if (resultDPEntreprise.IsSuccess && resultDPEntreprise.Value != null)
						{
							result.Value.NumSiret = resultDPEntreprise.Value.NumeroSiret;
						}
					}
				}
			}

			// L'exercice donne la période et son millésime (l'année de sa fin).
			if (!idExercice.IsNullOrEmpty())
			{
				BusinessResult<Exercice> resultExercice = ContexteInstanceFor.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(idDossier, idExercice);
				result.Merge(resultExercice);
				if (resultExercice.IsSuccess && resultExercice.Value != null)
				{
					result.Value.DateDebutPeriode = resultExercice.Value.DtDeb;
					result.Value.DateFinPeriode = resultExercice.Value.DtFin;
					result.Value.MillesimeExo = resultExercice.Value.DtFin.Year.ToString(CultureInfo.InvariantCulture);
				}
			}

			return result;
		}
		#endregion Méthodes
	}
}
