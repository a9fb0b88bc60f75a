/*
 * Answers two external questions about an accounting dossier identified by its code: whether
 * automatic harmonisation scenarios are pending for it, and which scenario was played last. Both
 * methods copy the caller's context into ServiceContext.Current and load the dossier at minimal
 * level. They then chain further internal service calls, merging each result into one
 * BusinessResult. Each call runs only while that result reports success and the value just loaded
 * is non-null. The accumulated result is finally converted into the external
 * SimpleBusinessResultV2 form.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <inheritdoc cref="IHarmonisationDossierServiceV1" />
	public class HarmonisationDossierServiceV1 : ServiceBase, IHarmonisationDossierServiceV1
	{
		/// <inheritdoc />
		public SimpleBusinessResultV2<bool> ExisteHarmonisationAutoEnAttente(ExternalContextV1 context, string codeDossier)
		{
			// Value starts at false, which is what the caller receives whenever a step below fails
			// or finds nothing.
			var businessResult = new BusinessResult<bool>();

			ServiceContext.Current.CopyFromExternalContext(context);

			BusinessResult<Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierServiceResult = new Compta.ComptaGenerale.Administrations.Dossiers.DossierService().ChargerDossierParCode(codeDossier, NiveauContenuDossier.Minimal);
			businessResult.Merge(dossierServiceResult);

			if (businessResult.IsSuccess && dossierServiceResult.Value != null)
			{
				// The perimeter is looked up from the dossier's domain, because its Id is needed,
				// together with the domain and dossier ids, to load the automatic scenarios.
				BusinessResult<CFGIP.Common.Perimetre> perimetreServiceResult = new CFGIP.Common.PerimetreService().LirePerimetreDomaine(dossierServiceResult.Value.DomaineId);
				businessResult.Merge(perimetreServiceResult);

				if (businessResult.IsSuccess && perimetreServiceResult.Value != null)
				{
					BusinessResult<Dictionary<Guid, List<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation>>> scenariosServiceResult =
						new ScenarioHarmonisationService().ChargerListeScenarioAutomatique(dossierServiceResult.Value.DomaineId, dossierServiceResult.Value.Id, perimetreServiceResult.Value.Id);
					businessResult.Merge(scenariosServiceResult);

					if (businessResult.IsSuccess && scenariosServiceResult.Value != null)
					{
						// The dictionary is keyed by dossier id, so ContainsKey guards the
						// indexer, and a key mapped to an empty list still gives false. Example:
						// {D: []} gives false, while {D: [s1]} gives true.
						businessResult.Value = scenariosServiceResult.Value.ContainsKey(dossierServiceResult.Value.Id) &&
												!scenariosServiceResult.Value[dossierServiceResult.Value.Id].IsNullOrEmpty();
					}
				}
			}

			return businessResult.CreateFrom(COSimpleBusinessResultV2.Erreur);
		}

		/// <summary>
		/// Récupère l'id du Dernier scénario automatique joué
		/// </summary>
		/// <param name="context">Le contexte</param>
		/// <param name="codeDossier">Le code du dossier</param>
		/// <returns>L'id du dernier scénario automatique joué</returns>
		public SimpleBusinessResultV2<Guid?> ObtenirDerniereHarmonisationId(ExternalContextV1 context, string codeDossier)
		{
			var businessResult = new BusinessResult<Guid?>();

			ServiceContext.Current.CopyFromExternalContext(context);

			BusinessResult<Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierServiceResult = new Compta.ComptaGenerale.Administrations.Dossiers.DossierService().ChargerDossierParCode(codeDossier, NiveauContenuDossier.Minimal);
			businessResult.Merge(dossierServiceResult);

			if (businessResult.IsSuccess && dossierServiceResult.Value != null)
			{

				// Unlike the pending check, no perimeter lookup is needed here; the returned id is
				// nullable and is passed through as is.
				BusinessResult<Guid?> result = ScenarioHarmonisationService.ChargerDernierScenarioJoueId(dossierServiceResult.Value.DomaineId, dossierServiceResult.Value.Id);
				businessResult.Merge(result);

				if (businessResult.IsSuccess)
				{
					businessResult.Value = result.Value;

				}
			}

			return businessResult.CreateFrom(COSimpleBusinessResultV2.Erreur);
		}

	}
}
