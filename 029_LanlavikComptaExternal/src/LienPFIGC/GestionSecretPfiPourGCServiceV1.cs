#region Using Directives

using System;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using CO_Utilitaires_PI = Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Compta_Common = Lanlavik.Compta.Common;
#endregion Using Directives

namespace Lanlavik.Compta.External.LienPFIGC
{
	/// <summary>
	/// Le service <c>GestionSecretPfiPourGCService</c> c'est le service dédié à la communication du 1er secret demandé 
	/// à la comptabilité dans le cadre d'un lien avec GC pour initialiser en premier lieu le lien sécurisé
	/// Basé sur le service IGestionSecretPfiPourGCService.cs pour l'interface de service
	/// </summary>
	public class GestionSecretPfiPourGCServiceV1: ServiceBase, IGestionSecretPfiPourGCServiceV1
	{
		#region IGestionSecretPfiPourGCService Members
		/// <summary>
		/// Autorise le partage du secret en demandant un code temporaire.
		/// </summary>
		/// <param name="context"> le contexte externe </param>
		/// <param name="domaineId"> un identifiant de domaine </param>
		/// <returns> le code temporaire </returns>
		public SimpleBusinessResultV2<string> AutoriserPartageSecret(ExternalContextV1 context,int domaineId)
		{
			SimpleBusinessResultV2<string> oRetour = new SimpleBusinessResultV2<string>();
			ServiceContext.Current.CopyFromExternalContext(context);

			// A new service instance is created on every call, so no state carries over between
			// requests.
			BusinessResult<CodeTemporaire> oTemporaryCodeResult = Lanlavik.ServiceModel.ServiceProviderHelper<CO_Utilitaires_PI.IGestionCodeTempoPIService>.Instance.DemanderCodeTempoPI(domaineId);

			// On success only the code string is returned; the rest of the temporary-code object
			// stays internal.
			if (oTemporaryCodeResult.IsSuccess)
			{
				oRetour.Value = oTemporaryCodeResult.Value.Code;
			}
			else
			{
				// Errors are merged only on failure, so a successful result carries no warnings
				// from the lookup.
				oRetour.Merge(oTemporaryCodeResult, COSimpleBusinessResultV2.Erreur);
			}

			return oRetour;
		}

		/// <summary>
		///Le service permet de fournir le 1er secret à un demandeur
		///Le service selon le domaine est capable de retourner le 1er secret ou "null" 
		///Le "null" ne doit être retourné qu'après un appel à AutoriserPartageCode
		/// </summary>
		/// <param name="context"> le context externe </param>
		/// <param name="domaineId"> un identifiant de domaine </param>
		/// <returns> le premier secret ou null</returns>
		public SimpleBusinessResultV2<byte[]> FournirSecret(ExternalContextV1 context,int domaineId)
		{
			SimpleBusinessResultV2<byte[]> oRetour = new SimpleBusinessResultV2<byte[]>();
			ServiceContext.Current.CopyFromExternalContext(context);
			
			// The secret bytes are passed back as they are; a null secret on success is returned
			// as a null Value.
			BusinessResult<byte[]> oSecretResult = Lanlavik.ServiceModel.ServiceProviderHelper<IPlateformeIntermediationService>.Instance.ObtenirSecret(domaineId);
			if (oSecretResult.IsSuccess)
			{
				oRetour.Value = oSecretResult.Value;
			}
			else
			{
				oRetour.Merge(oSecretResult, COSimpleBusinessResultV2.Erreur);
			}

			return oRetour;
		 }

		/// <summary>
		/// Service permettant de généré un 2eme secret et le placé dans une enveloppe
		/// Permet également de stocker un clé de confiance symboliseSecretPrivé-SecretPartagé
		/// </summary>
		/// <param name="context"> le context externe </param>
		/// <param name="domaineId"> un identifiant de domaine </param>
		/// <param name="codeAutorisation"> le codeAuthorisation </param>
		/// <returns> un Resultat vide </returns>
		public SimpleBusinessResultV2 RecupererSecret(ExternalContextV1 context,int domaineId, string codeAutorisation)
		{
			SimpleBusinessResultV2 oRetour = new SimpleBusinessResultV2();
			ServiceContext.Current.CopyFromExternalContext(context);

			// The domain and authorisation code go straight to the internal service, which checks
			// the code; this method adds nothing of its own.
			BusinessResult oRequestResult = Lanlavik.ServiceModel.ServiceProviderHelper<CO_Utilitaires_PI.IGestionCodeTempoPIService>.Instance.DemanderAuthentificationPIViaCodeTempo(domaineId,codeAutorisation);
			oRetour.Merge(oRequestResult, COSimpleBusinessResultV2.Erreur);

			return oRetour;		
		}
		/// <summary>
		/// Service permettant de recuperer la cle de confiance
		/// </summary>
		/// <param name="context"> le context de services externes</param>
		/// <param name="domaineId">le domaine id</param>
		/// <param name="dossierId"> le dossier id</param>
		/// <returns>une simpleBusinessResult v2 avec la cle de confiance dans la value</returns>
		public SimpleBusinessResultV2<string> RecupererClefConfiance(ExternalContextV1 context, int domaineId, Guid dossierId)
		{
			SimpleBusinessResultV2<string> oRetour = new SimpleBusinessResultV2<string>();

			ServiceContext.Current.CopyFromExternalContext(context);

			// The final argument is passed as false; the key, if any, comes back in Value through
			// the merge.
			BusinessResult<string> oClefConfianceResult = new DossierService().ObtenirCleConfiance(domaineId, dossierId, false);
			oRetour.Merge(oClefConfianceResult, COSimpleBusinessResultV2.Erreur);

			return oRetour;
		}

		#endregion IGestionSecretPfiPourGCService Members
	}
}
