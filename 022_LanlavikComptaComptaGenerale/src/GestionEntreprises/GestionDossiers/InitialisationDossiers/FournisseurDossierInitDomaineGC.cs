using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	/// <summary>
	/// Classe de fournissement des données.
	/// </summary>
	public class FournisseurDossierInitDomaineGC : IFournisseurDossierInitDomaineGC
	{
		#region IFournisseurDossierInitDomaineGC Membres

		/// <summary>
		/// Fournir les dossiers avec licence Gestion Com.
		/// </summary>
		/// <param name="code">Critère pour le dossier.</param>
		/// <returns>Retourne un dossier correspondant aux critères.</returns>
		public BusinessResult<Dossier> DonnerDossierParCode(string code)
		{
			// Only the content needed for a selection is loaded here, so the returned file may
			// lack details that the full-level load in the other provider includes.
			return ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParCode(code, NiveauContenuDossier.DossierDansSelection);
		}

		/// <summary>
		/// Fournir le nombre de dossiers sous licence.
		/// </summary>
		/// <returns>Nombre de dossiers sous licence.</returns>
		public BusinessResult<int> DonnerNombreDossier()
		{
			// The count comes from the Tiers IDossierService, not from the accounting
			// IDossierService used just above.
			return ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireNbDossier();
		}

		#endregion
	}
}
