using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;

using GCIDService = Lanlavik.GC.External.GestionCom.IInitialisationDomaineServiceV1;
using GCParamsService = Lanlavik.GC.External.GestionCom.InitialisationDomaineParamsV1;
using GCDossierService = Lanlavik.GC.External.Common.DossierCOV1;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	/// <summary>
	/// Classe de fournissement des données.
	/// </summary>
	public class FournisseurInitDomaineServiceGC : IGestionnaireInitDomaineGCLive
	{
		#region Méthodes privées

		/// <summary>Effectue la construction des paramètres pour envoyer la demande d'initialisation GC.</summary>
		/// <returns>paramètres pour la requête.</returns>
		private GCParamsService FournirInitialisationDomaineParamsV1()
		{
			// Country and user come from the current client context, so this must run in an
			// authenticated session with an installed licence.
			GCParamsService parametreRetour = new GCParamsService
			{
				CodePays = ClientContext.Current.InstalledLicence.Country,
				UtilisateurId = ClientContext.Current.AuthenticatedUser.Id
			};

			return parametreRetour;
		}

		/// <summary>Effectue la construction du dossier pour l'initialisation GC.</summary>
		/// <param name="dossier">Dossier à initialiser.</param>
		/// <returns>Dossier construit pour l'initialisation.</returns>
		private GCDossierService FournirDossierCOV1(
			Dossier dossier)
		{
			GCDossierService dossierRetour = new GCDossierService
			{
				Id = dossier.Id,
				Code = dossier.Code
			};

			return dossierRetour;
		}
		#endregion

		#region IGestionnaireInitDomaineGCLive Membres

		/// <summary>Effectue l'appel au webservice pour lancer l'initialisation Gestion Com.</summary>
		/// <param name="dossier">Dossier actif.</param>
		/// <returns>Résultat de l'initialisation.</returns>
		public BusinessResult InitialiserDomaine(
			Dossier dossier)
		{
			// Checked first so a null file fails before any context is read or any remote call is
			// made.
			Requires.NotNull(dossier, "dossier");
			GCParamsService requete = FournirInitialisationDomaineParamsV1();
			GCDossierService dossierRequete = FournirDossierCOV1(dossier);

			BusinessResult retour = new BusinessResult();
			// The remote service receives only the file's Id and Code, not the whole Dossier
			// object, along with the country and user parameters.
			SimpleBusinessResultV2 reponseInitDomaine =
				ServiceProvider.Instance.GetService<GCIDService>().InitialiserDomaineEnContexteFAH(
					ExternalServicesHelper.ExternalContextV1, requete, dossierRequete);
			// Any failure from the remote service is mapped to the generic unexpected-error kind;
			// on success the result carries no errors.
			retour.Merge(BusinessResultHelper.CreateFrom(
				reponseInitDomaine, COBusinessErrorKinds.ErreurInattendue));
			return retour;
		}

		#endregion
	}
}
