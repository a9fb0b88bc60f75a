/*
 * Finds the company that owns a folder in two service calls. It loads the folder by id at the
 * simple content level, then reads the company through the folder's company link.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ServiceModel;
using System;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	public class FournisseurDonneesEntrepriseClient : IFournisseurDonneesEntreprise
	{
		public BusinessResult<Entreprise> FournirEntreprise(Guid dossierId)
		{
			var result = new BusinessResult<Entreprise>();
			BusinessResult<Dossier> resultDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Simple);
			result.Merge(resultDossier);
			if (result.IsSuccess && resultDossier.Value != null)
			{
				// Replaces the whole result, so only the second call's errors and value are
				// returned. If the folder call succeeds with no value, the result stays successful
				// with an empty Value.
				result = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(resultDossier.Value.DossierEntreprise.EntrepriseId);
			}
			return result;
		}
	}
}
