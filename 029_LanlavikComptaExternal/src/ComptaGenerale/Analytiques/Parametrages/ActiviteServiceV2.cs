using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Implémentation du service IActiviteService
	/// </summary>
	public class ActiviteServiceV2 : ServiceBase, IActiviteServiceV2
	{
		/// <summary>
		/// Retourne une page de la liste des activités analytiques du dossier.
		/// </summary>
		/// <param name="context">Contexte de la session appelante</param>
		/// <param name="param">Paramètre pour l'appel du service ( Id de l'entreprise + id de l'exercice)</param>
		/// <param name="activiteIdCourant">Identifiant de la première ligne de la page à charger</param>
		/// <param name="activiteIdSuivant">Identifiant de la première ligne de la page suivante</param>
		/// <returns>Une liste d' ActiviteAnalytiqueV1 </returns>
		public SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesParPage(ExternalContextV1 context, ActiviteParamV1 param, Guid? activiteIdCourant, out Guid? activiteIdSuivant)
		{
			// The caller's external context is copied into the ambient service context before any
			// lower-level service runs, so every call below sees it.
			ServiceContext.Current.CopyFromExternalContext(context);
			// The out value must be assigned on every path; it stays null whenever any step fails,
			// so callers cannot page past an error.
			activiteIdSuivant = null;
			var retour = new SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>>();

			var resultDossier = COServiceExterneHelper.ChargerDossier(param, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
			// Merge folds the dossier-loading outcome into the result under the Erreur kind;
			// IsSuccess then reflects every step merged so far.
			retour.Merge(resultDossier, Common.COSimpleBusinessResultV2.Erreur);

			// A successful load with no dossier returns an empty, successful result with a null
			// Value rather than an error.
			if (retour.IsSuccess && resultDossier.Value != null)
			{
				// Récupérer l'exercice de travail
				var resultIdExerciceTravail = COServiceExterneHelper.DonnerExerciceTravail(resultDossier.Value.Id, param.ExerciceId);
				// The caller's exercice id is resolved into the working exercice for this dossier;
				// its value, not param.ExerciceId, is used to page.
				retour.Merge(resultIdExerciceTravail, Common.COSimpleBusinessResultV2.Erreur);

				if (retour.IsSuccess)
				{
					var service = new Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteService();
					// The next key is read only after a successful page, so a failed page never
					// hands back a cursor.
					var resultListeActivites = service.ChargerListeActiviteParPage(null, resultDossier.Value.Id, resultIdExerciceTravail.Value, activiteIdCourant);
					retour.Merge(resultListeActivites, Common.COSimpleBusinessResultV2.Erreur);

					if (retour.IsSuccess)
					{
						Guid entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(resultDossier.Value);
						// Passing this key back as activiteIdCourant fetches the following page.
						activiteIdSuivant = resultListeActivites.NextKey;
						retour.Value = ConvertirListeActiviteEnListeActiviteV1(resultListeActivites.Value, entrepriseId);
					}
				}
			}
			return retour;
		}

		/// <summary>
		/// Retourne la liste des activités analytiques du dossier dont id est dans la liste.
		/// </summary>
		/// <param name="context">Contexte de la session appelante</param>
		/// <param name="param">Paramètre pour l'appel du service (Liste des Ids des activités)</param>
		/// <returns>Une liste d' ActiviteAnalytiqueV1 </returns>
		public SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActiviteAnalytiqueParId(ExternalContextV1 context, ListeActiviteIdParamV1 param)
		{
			ServiceContext.Current.CopyFromExternalContext(context);
			var retour = new SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>>();
			// Value starts as an empty list, so callers get an empty list rather than null when no
			// id matches or a step fails.
			retour.Value = new List<ActiviteAnalytiqueV1>();

			var resultDossier = COServiceExterneHelper.ChargerDossier(param, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
			retour.Merge(resultDossier, Common.COSimpleBusinessResultV2.Erreur);

			if (retour.IsSuccess && resultDossier.Value != null)
			{
				var service = new Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteService();
				// Unlike paging and creation, this passes param.ExerciceId directly without
				// resolving the working exercice.
				var resultListeActivite = service.ChargerListeActiviteParId(null, resultDossier.Value.Id, param.ExerciceId, param.ListeActiviteId);
				retour.Merge(resultListeActivite, Common.COSimpleBusinessResultV2.Erreur);
				// Conversion runs on the sub-call's own success, so a list is still returned even
				// if earlier merges carried non-blocking messages.
				if (resultListeActivite.IsSuccess && !resultListeActivite.Value.IsNullOrEmpty())
				{
					Guid entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(resultDossier.Value);
					retour.Value = ConvertirListeActiviteEnListeActiviteV1(resultListeActivite.Value, entrepriseId);
				}
			}

			return retour;
		}

		/// <summary>
		/// Retourne la liste des activités analytiques de l'étalon d'un dossier.
		/// </summary>
		/// <param name="context">Contexte de la session appelante</param>
		/// <param name="param">Paramètre pour l'appel du service ( Id de l'entreprise)</param>
		/// <returns>Une liste d' ActiviteAnalytiqueV1</returns>
		public SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesEtalon(ExternalContextV1 context, Common.ParamBaseV1 param)
		{
			ServiceContext.Current.CopyFromExternalContext(context);
			var retour = new SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>>();

			//pour avoir l'Id du Dossier il faut appeler le service du dossier
			var resultDossier = COServiceExterneHelper.ChargerDossier(param, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
			retour.Merge(resultDossier, Common.COSimpleBusinessResultV2.Erreur);
			if (retour.IsSuccess && resultDossier.Value != null)
			{
				var serviceAnalytique = new Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteService();
				// Template activities depend only on the dossier, so no exercice is resolved here.
				var listeActiviteEtalon = serviceAnalytique.ChargerListeActiviteEtalon(resultDossier.Value.Id);

				retour.Merge(listeActiviteEtalon, Common.COSimpleBusinessResultV2.Erreur);
				if (retour.IsSuccess)
				{
					Guid entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(resultDossier.Value);
					retour.Value = ConvertirListeActiviteEtalonEnListeActiviteV1(listeActiviteEtalon.Value, entrepriseId);
				}
			}

			return retour;
		}

		/// <summary>
		/// Crée une activité depuis l'étalon en spécifiant le code du compte qui le référence. Le service gère automatiquement la découpe de l'activité.
		/// </summary>
		/// <param name="contexte">Contexte de la session appelante</param>
		/// <param name="param">Paramètre pour la création d'une activité (Id de l'entreprise + id de l'exercice + code de l'activité + découpe de l'activité)</param>
		/// <returns>Une activité</returns>
		public SimpleBusinessResultV2<ActiviteAnalytiqueV1> CreerActiviteEnAutomatique(ExternalContextV1 contexte, ActiviteCreationParamV1 param)
		{
			ServiceContext.Current.CopyFromExternalContext(contexte);
			var retour = new SimpleBusinessResultV2<ActiviteAnalytiqueV1>();

			var resultDossier = COServiceExterneHelper.ChargerDossier(param, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
			retour.Merge(resultDossier, Common.COSimpleBusinessResultV2.Erreur);

			if (retour.IsSuccess && resultDossier.Value != null)
			{
				//Recherche l'exercice dans la liste des exercices du dossier
				var resultIdExerciceTravail = COServiceExterneHelper.DonnerExerciceTravail(resultDossier.Value.Id, param.ExerciceId);
				retour.Merge(resultIdExerciceTravail, Common.COSimpleBusinessResultV2.Erreur);

				if (retour.IsSuccess)
				{
					var serviceAnalytique = new Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteService();
					var codeActivite = new CodeActivite { Code = param.Code, Decoupe = param.Decoupe };
					var resultatCreation = serviceAnalytique.CreerActiviteDepuisEtalonParCode(resultDossier.Value.Id, resultIdExerciceTravail.Value, codeActivite, null, null);
					retour.Merge(resultatCreation, Common.COSimpleBusinessResultV2.Erreur);

					// The created activity is reloaded by its new id so the returned data is what
					// was stored; a missing id yields success with a null Value.
					if (retour.IsSuccess && resultatCreation.Value != null && resultatCreation.Value.IdResultat != null)
					{
						// Falls back to the dossier id when no DossierEntreprise link exists,
						// whereas the other methods use ObtenirEntrepriseId.
						var entrepriseId = resultDossier.Value.DossierEntreprise != null ? resultDossier.Value.DossierEntreprise.EntrepriseId : resultDossier.Value.Id;

						var resultListeActivite = serviceAnalytique.ChargerActiviteParId(resultDossier.Value.Id, resultIdExerciceTravail.Value, resultatCreation.Value.IdResultat.Value);
						retour.Merge(resultListeActivite, Common.COSimpleBusinessResultV2.Erreur);
						if (retour.IsSuccess && resultListeActivite.Value != null)
						{
							retour.Value = ConvertirActiviteEnActiviteV1(resultListeActivite.Value, entrepriseId);
						}
					}
				}
			}
			return retour;
		}

		/// <summary>
		/// Each activity is mapped with the same company id; an empty input gives an empty list.
		/// </summary>
		private static List<ActiviteAnalytiqueV1> ConvertirListeActiviteEnListeActiviteV1(List<Activite> listeActivites, Guid entrepriseId)
		{
			var retour = new List<ActiviteAnalytiqueV1>();
			foreach (var activite in listeActivites)
			{
				retour.Add(ConvertirActiviteEnActiviteV1(activite, entrepriseId));
			}
			return retour;
		}

		private static ActiviteAnalytiqueV1 ConvertirActiviteEnActiviteV1(Activite activite, Guid entrepriseId)
		{
			return new ActiviteAnalytiqueV1
			{
				Id = activite.Id,
				Code = activite.CodeActivite.Code,
				AxeAnalytiqueId = activite.AxeAnalytiqueId,
				Decoupe = activite.CodeActivite.Decoupe,
				EntrepriseId = entrepriseId,
				ExerciceId = activite.ExerciceId,
				Libelle = activite.Libelle,
				EstAffectable = activite.EstAffectable,
			};
		}

		/// <summary>
		/// Template activities belong to no exercice, so ExerciceId is always null, and their
		/// template ids fill Id and AxeAnalytiqueId.
		/// </summary>
		private static List<ActiviteAnalytiqueV1> ConvertirListeActiviteEtalonEnListeActiviteV1(List<ActiviteEtalon> listeActivites, Guid entrepriseId)
		{
			var retour = new List<ActiviteAnalytiqueV1>();

			foreach (var activite in listeActivites)
			{
				var activiteRetour = new ActiviteAnalytiqueV1();
				activiteRetour.Id = activite.ActiviteEtalonId;
				activiteRetour.AxeAnalytiqueId = activite.AxeEtalonId;
				activiteRetour.Code = activite.CodeActivite.Code;
				activiteRetour.Decoupe = activite.CodeActivite.Decoupe;
				activiteRetour.EntrepriseId = entrepriseId;
				activiteRetour.ExerciceId = null;
				activiteRetour.Libelle = activite.Libelle;
				activiteRetour.EstAffectable = activite.EstAffectable;

				retour.Add(activiteRetour);
			}

			return retour;
		}
	}
}
