using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.GI.External;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.Runtime.InteropServices;
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// <see cref="IFusionneurDossierCompteBancaire"/> pour la fusion des données des comptes bancaires dans la base de gestion interne.
	/// </summary>
	public class FusionneurDossierCompteBancaireGI : CONativeObjectBase, IFusionneurDossierCompteBancaire
	{
		#region Constantes
		private const string MAJ_LIEN_COMPTEBANCAIRE_GI = "MettreAJourLienCompteBancaireGI";
		#endregion

		#region Id
		#region MettreAJourLienCompteBancaireGIXOInvoke
		/// <summary>
		/// Mettre à jour les lien GI pour les relevés bancaires de dossier GC.
		/// </summary>
		/// <param name="codeDossier">Code du dossier GC.</param>
		/// <param name="ancienId">Id du compte bancaire à fusionner.</param>
		/// <param name="nouvelId">Id du compte bancaire destination de la fusion.</param>
		/// <returns>BusinessResult contenant l''erreur quand il y en a une.</returns>
		private BusinessResult MettreAJourLienCompteBancaireGI(string codeDossier, Guid ancienId, Guid nouvelId) {
			BusinessResult code;
			// The arguments are sent as one string separated by semicolons, for example
			// "F01;guidA;guidB", in the order file code, old id, new id.
			this.ExecuteToNativeWorld(MAJ_LIEN_COMPTEBANCAIRE_GI, string.Format("{0};{1};{2}", codeDossier, ancienId, nouvelId), out code);
			return code;
		}
		#endregion
		#region SupprimerLienCompteBancaireGIXOInvoke
		private BusinessResult SupprimerLienCompteBancaireGI(Guid compteAFusionnerId) 
		{
			return BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<IGICompteBancaireServiceV1>().SupprimerCompteBancaire
				(ExternalServicesHelper.ExternalContextV1, compteAFusionnerId), GISimpleBusinessResultV2.Erreur);
		}
		#endregion
		#endregion
		#region Methodes publics
		/// <summary>
		/// Fusionne les informations du compte bancaire dans la base de gestion interne.
		/// </summary>
		public BusinessResult FusionnerDonneesCompteBancaire(Guid dossierId, string codeDossier, Guid entrepriseId, CompteBancaire compteAFusionner, CompteBancaire compteDestination)
		{
			BusinessResult code = new BusinessResult();
			// Without interop the link update is skipped, but the account is still deleted from
			// internal management.
			if (ApplicationHelper.EstInteropAutorise)
			{
				code.Merge(MettreAJourLienCompteBancaireGI(codeDossier,compteAFusionner.Id, compteDestination.Id));
			}
			if(code.IsSuccess )
			{
				// Deletion runs only after a successful link update, so links never point to a
				// deleted account.
				code.Merge(SupprimerLienCompteBancaireGI(compteAFusionner.Id));
			}
			return  code;
		}
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeurs.
		/// </summary>
		public FusionneurDossierCompteBancaireGI() : base("TCommonInteropServiceReceiver")
		{
		}
		#endregion
	}
}
