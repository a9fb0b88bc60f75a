using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// <see cref="IFusionneurDossierCompteBancaire"/> pour la fusion des données des comptes bancaires dans la base CFGIP.
	/// </summary>
	public class FusionneurDossierCompteBancaireCFGIP : IFusionneurDossierCompteBancaire
	{
		#region Méthodes publiques
		/// <summary>
		/// Fusionne les informations du compte bancaire dans la base CFGIP.
		/// </summary>
		public BusinessResult FusionnerDonneesCompteBancaire(Guid dossierId, string codeDossier, Guid entrepriseId, CompteBancaire compteAFusionner, CompteBancaire compteDestination)
		{
			// Only the company id is passed; the shared base is not per file.
			return ServiceProviderHelper<IDoublonCompteBancaireService>.Instance.FusionnerDonneesCompteBancaireCFGIP(entrepriseId, compteAFusionner, compteDestination);
		}
		#endregion
	}
}
