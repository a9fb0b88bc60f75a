using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Implémentation du service IActiviteService
	/// </summary>
	public class ActiviteServiceV1 : ServiceBase, IActiviteServiceV1
	{
		/// <summary>
		/// Retourne une page de la liste des activités analytiques du dossier.
		/// </summary>
		/// <param name="context">Contexte de la session appelante</param>
		/// <param name="entrepriseId">Id de l'entreprise concerné</param>		
		/// <param name="exerciceId">Exercice de rattachement</param>
		/// <param name="activiteIdCourant">Identifiant de la première ligne de la page à charger</param>
		/// <param name="activiteIdSuivant">Identifiant de la première ligne de la page suivante</param>
		/// <returns>Une liste d' ActiviteAnalytiqueV1 </returns>
		public SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesParPage(ExternalContextV1 context, Guid entrepriseId, Guid exerciceId, Guid? activiteIdCourant, out Guid? activiteIdSuivant)
		{
			// Version 1 takes bare ids; they are wrapped into the version 2 parameter so both
			// versions share one implementation.
			var param = new ActiviteParamV1
			{
				EntrepriseId = entrepriseId,
				ExerciceId = exerciceId
			};
			// A fresh version 2 instance handles the call, including copying the external context.
			var service = new ActiviteServiceV2();
			return service.ChargerListeActivitesAnalytiquesParPage(context, param, activiteIdCourant, out activiteIdSuivant);
		}

		/// <summary>
		/// Retourne la liste des activités analytiques de l'étalon de l'entreprise
		/// </summary>
		/// <param name="context">Contexte de la session appelante</param>
		/// <param name="entrepriseId">Id de l'entreprise concerné</param>
		/// <returns>Une liste d'ActiviteAnalytiqueV1</returns>
		public SimpleBusinessResultV2<List<ActiviteAnalytiqueV1>> ChargerListeActivitesAnalytiquesEtalon(ExternalContextV1 context, Guid entrepriseId)
		{
			// Only the company id is needed to find the dossier whose template activities are
			// listed.
			var param = new Common.ParamBaseV1
			{
				EntrepriseId = entrepriseId
			};
			var service = new ActiviteServiceV2();
			return service.ChargerListeActivitesAnalytiquesEtalon(context, param);
		}
	}
}
