/*
 * Exposes an accounting dossier's automatic labels to external callers through two read methods
 * and two save methods. The read methods copy the caller's ExternalContextV1 into
 * ServiceContext.Current and load the dossier through COServiceExterneHelper. They then fetch the
 * labels from internal code and map them to LibelleAutomatiqueV1 with
 * LibelleAutomatiqueServiceV1Rules. The save methods map the V1 objects the other way and delegate
 * to LibelleAutomatiqueService. Every internal result is merged into a SimpleBusinessResultV2 with
 * COSimpleBusinessResultV2.Erreur, and each read step runs only if the earlier ones have
 * succeeded.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// Service externe de gestion des libellés automatiques
	/// </summary>
	public class LibelleAutomatiqueServiceV1 : ILibelleAutomatiqueServiceV1
	{
		/// <inheritdoc cref="ILibelleAutomatiqueServiceV1.ChargerListeLibelleAutomatique(ExternalContextV1, ParamChargerListeLibelleReleveBancaireV1)"/>
		public SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ChargerListeLibelleAutomatique(ExternalContextV1 contexte
			, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1)
		{
			// The value starts as an empty list, so a missing dossier or a failed load returns an
			// empty list rather than null.
			SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ret = new SimpleBusinessResultV2<List<LibelleAutomatiqueV1>>() { Value = new List<LibelleAutomatiqueV1>() };

			ServiceContext.Current.CopyFromExternalContext(contexte);

			// The helper resolves the dossier from the parameter object, and only its DomaineId is
			// used below; the dossier id comes from paramLibelleReleveBancaireV1.DossierId
			// instead.
			var chargementDossierResult = COServiceExterneHelper.ChargerDossier(paramLibelleReleveBancaireV1, NiveauContenuDossier.Minimal);
			ret.Merge(chargementDossierResult, COSimpleBusinessResultV2.Erreur);

			if (ret.IsSuccess && chargementDossierResult.Value != null)
			{
				var chargementLibelleAutomatiqueResult = new LibelleAutomatiqueService().ChargerListeLibellesAutomatiquesDossier(chargementDossierResult.Value.DomaineId,
					paramLibelleReleveBancaireV1.DossierId.Value, ContexteLibelleAuto.Dossier);
				ret.Merge(chargementLibelleAutomatiqueResult, COSimpleBusinessResultV2.Erreur);

				// The converted labels are appended to the initial empty list, and nothing is
				// added when the load fails.
				if (chargementLibelleAutomatiqueResult.IsSuccess)
				{
					var listeLibelleAutomatique = LibelleAutomatiqueServiceV1Rules.ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1(chargementLibelleAutomatiqueResult.Value);
					ret.Value.AddRange(listeLibelleAutomatique);
				}
			}

			return ret;
		}

		/// <inheritdoc cref="ILibelleAutomatiqueServiceV1.ChargerListeLibelleAutomatiqueEtalons(ExternalContextV1, ParamChargerListeLibelleReleveBancaireV1)"/>
		public SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ChargerListeLibelleAutomatiqueEtalons(ExternalContextV1 contexte,
			ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1)
		{
			SimpleBusinessResultV2<List<LibelleAutomatiqueV1>> ret = new SimpleBusinessResultV2<List<LibelleAutomatiqueV1>>() { Value = new List<LibelleAutomatiqueV1>() };

			ServiceContext.Current.CopyFromExternalContext(contexte);

			var chargementDossierResult = COServiceExterneHelper.ChargerDossier(paramLibelleReleveBancaireV1, NiveauContenuDossier.Minimal);
			ret.Merge(chargementDossierResult, COSimpleBusinessResultV2.Erreur);

			if (ret.IsSuccess && chargementDossierResult.Value != null)
			{
				// The étalon labels are loaded by dossier id alone, unlike the dossier's own
				// labels, which also need the domain id.
				var chargementLibelleAutomatiqueEtalonResult = LibelleAutomatiqueHelper
					.ChargerListeLibelleAutomatiqueEtalon(paramLibelleReleveBancaireV1.DossierId.Value, false, ContexteLibelleAuto.Dossier);
				ret.Merge(chargementLibelleAutomatiqueEtalonResult, COSimpleBusinessResultV2.Erreur);

				// A null or empty étalon list leaves the initial empty list in place; otherwise
				// the converted list replaces it rather than being appended.
				if (chargementLibelleAutomatiqueEtalonResult.IsSuccess && !chargementLibelleAutomatiqueEtalonResult.Value.IsNullOrEmpty())
				{
					var listelibelleAutomatique = LibelleAutomatiqueServiceV1Rules.ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1Etalon(chargementLibelleAutomatiqueEtalonResult.Value);
					ret.Value = listelibelleAutomatique;
				}
			}

			return ret;
		}

		/// <inheritdoc cref="ILibelleAutomatiqueServiceV1.EnregistrerLibelleAutomatique(ExternalContextV1, LibelleAutomatiqueV1)"/>
		public SimpleBusinessResultV2 EnregistrerLibelleAutomatique(ExternalContextV1 contexte, LibelleAutomatiqueV1 libelleAuto)
		{
			SimpleBusinessResultV2 ret = new SimpleBusinessResultV2();

			// With a null context or label, no service is called and the new result is returned
			// unchanged.
			if (contexte != null && libelleAuto != null)
			{
				ServiceContext.Current.CopyFromExternalContext(contexte);

				// The label is converted to the internal model and saved under its own DossierId.
				var enregistreLibelleAutoResult = new LibelleAutomatiqueService().EnregistrerLibelleAutomatique(libelleAuto.DossierId,
					LibelleAutomatiqueServiceV1Rules.ConvertirLibelleAutomatiqueV1VersLibelleAutomatique(libelleAuto));
				ret.Merge(enregistreLibelleAutoResult, COSimpleBusinessResultV2.Erreur);
			}

			return ret;
		}

		/// <inheritdoc cref="ILibelleAutomatiqueServiceV1.EnregistrerLibellesAutomatiques(ExternalContextV1, Guid, List{LibelleAutomatiqueV1}, List{LibelleAutomatiqueV1}, List{Guid})"/>
		public SimpleBusinessResultV2 EnregistrerLibellesAutomatiques(ExternalContextV1 contexte, Guid dossierId, List<LibelleAutomatiqueV1> listeLibelleAutomatiqueAjoutesV1,
			List<LibelleAutomatiqueV1> listeLibelleAutomatiqueModifiesV1, List<Guid> listeLibelleAutomatiqueSupprimesId)
		{
			SimpleBusinessResultV2 ret = new SimpleBusinessResultV2();

			ServiceContext.Current.CopyFromExternalContext(contexte);

			// Added and modified labels are converted to the internal model, while deleted ones
			// are identified only by id and passed through unchanged.
			var listeLibelleAutomatiqueAjoutes = LibelleAutomatiqueServiceV1Rules.ConvertirListeLibelleAutomatiqueV1VersLibelleAutomatique(listeLibelleAutomatiqueAjoutesV1);
			var listeLibelleAutomatiqueModifies = LibelleAutomatiqueServiceV1Rules.ConvertirListeLibelleAutomatiqueV1VersLibelleAutomatique(listeLibelleAutomatiqueModifiesV1);

			// All three sets go to the internal service in a single call, scoped to the dossier
			// context.
			BusinessResult enregistreLibelleAutoResult = new LibelleAutomatiqueService().EnregistrerLibellesAutomatiques(dossierId, listeLibelleAutomatiqueAjoutes,
				listeLibelleAutomatiqueModifies, listeLibelleAutomatiqueSupprimesId, ContexteLibelleAuto.Dossier);
			ret.Merge(enregistreLibelleAutoResult, COSimpleBusinessResultV2.Erreur);

			return ret;
		}
	}
}
