using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// <see cref="IFusionneurDossierCompteBancaire"/> pour la fusion des données des comptes bancaires dans le dossier.
	/// </summary>
	public class FusionneurDossierCompteBancaireCompta : IFusionneurDossierCompteBancaire
	{
		#region Méthodes publiques
		/// <summary>
		/// Fusionne les informations du compte bancaire dans les données comptables du dossier.
		/// </summary>
		public BusinessResult FusionnerDonneesCompteBancaire(Guid dossierId, string codeDossier, Guid entrepriseId, CompteBancaire compteAFusionner, CompteBancaire compteDestination)
		{
			// Only the file id is passed; the accounting data live per file.
			return ServiceProviderHelper<IDoublonCompteBancaireService>.Instance.FusionnerDonneesCompteBancaireCompta(dossierId, compteAFusionner, compteDestination);
		}
		#endregion
	}
}
