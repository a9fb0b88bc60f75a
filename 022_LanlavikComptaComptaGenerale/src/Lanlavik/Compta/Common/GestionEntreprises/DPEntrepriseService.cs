using System;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.GestionEntreprises
{
	/// <summary>
	/// Service du dossier permanent des entreprises instancié par les services externes : chaque opération est passée
	/// au service <see cref="IDPEntrepriseService"/> servi par le fournisseur de services du contexte courant.
	/// </summary>
	public class DPEntrepriseService
	{
		/// <summary>
		/// Service du dossier permanent du contexte courant.
		/// </summary>
		private static IDPEntrepriseService Service
		{
			get { return ServiceProviderHelper<IDPEntrepriseService>.Instance; }
		}

		/// <summary>
		/// Charger le dossier permanent de l'entreprise.
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		public BusinessResult<DPEntreprise> ChargerEntreprise(Guid idEntreprise)
		{
			return Service.ChargerEntreprise(idEntreprise);
		}
	}
}
