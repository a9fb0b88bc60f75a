using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses
{
    /// <summary>
    /// Implémentation du data provider du carnet d'adresses
    /// </summary>
    public class COCarnetAdressesDataProvider : BusinessDataProviderBase, ICarnetAdressesDataProvider
    {
        /// <summary>
        /// Description
        /// </summary>
        public static readonly BusinessDataProviderDescription<COCarnetAdressesDataProvider> Description = new BusinessDataProviderDescription<COCarnetAdressesDataProvider>(ObjectScope.Context);

        /// <summary>
        /// Permet d'obtenir la traduction de "Voir les Clients" à afficher en cliquant sur la checkbox "Voir les Clients" du carnet d'adresses
        /// </summary>
        /// <returns>Retourne la traduction à afficher</returns>
        public string ChaineVoirClient()
        {
            // Each label is read from the application resources by key, so the text follows the
            // current resource culture. A key renamed in the resources must be renamed here too.
            return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.CarnetAdresses.COCarnetAdressesDataProvider.VoirClient");
        }

        /// <summary>
        /// Permet d'obtenir la traduction de "Voir les Collaborateurs" à afficher en cliquant sur la checkbox "Voir les Collaborateurs" du carnet d'adresses
        /// </summary>
        /// <returns>Retourne la traduction à afficher</returns>
        public string ChaineVoirColla()
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.CarnetAdresses.COCarnetAdressesDataProvider.VoirCollaborateur");
        }

        /// <summary>
        /// Permet d'obtenir la traduction de "Voir les autres tiers" à afficher en cliquant sur la checkbox "Voir les Tiers" du carnet d'adresses
        /// </summary>
        /// <returns>Retourne la traduction à afficher</returns>
        public string ChaineVoirTiers()
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.CarnetAdresses.COCarnetAdressesDataProvider.VoirTiers");
        }

        /// <summary>
        /// Permet de lire la liste des carnets d'adresses en fonction des critères
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critères de recherche sur la liste</param>
        /// <returns>Résultat métier avec la liste des carnets d'adresses</returns>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            // The search criteria pass through unchanged. Filtering and paging are left to the
            // service.
            return ServiceProviderHelper<ICOCarnetAdressesService>.Instance.LireListeCarnetAdresses(criteresListeCarnetAdresses);
        }

        /// <summary>
        /// Permet de lire la liste des carnets d'adresses en mode bloc
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critères de recherche sur la liste</param>
        /// <param name="idAPartirDe">Id à partir duquel la lecture du bloc est lancée</param>
        /// <param name="idSuivant">Paramètre out avec l'id suivant à lire</param>
        /// <returns>Résultat métier avec la liste des carnets d'adresses</returns>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant)
        {
            // Block reading is driven by the caller. Pass the returned idSuivant as idAPartirDe on
            // the next call to continue from where this block stopped.
            return ServiceProviderHelper<ICOCarnetAdressesService>.Instance.LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses, idAPartirDe, out idSuivant);
        }

        /// <summary>
        /// Permet de lire le nombre d'appels aux services de StructureCarnetAdresses et Carnetadresses
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critères de recherche sur la liste</param>
        /// <returns>Nombres d'appels aux services</returns>
        public BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            // The count lets the caller know how many service calls a full read will take before
            // reading block by block.
            return ServiceProviderHelper<ICOCarnetAdressesService>.Instance.LireNombresAppelsServices(criteresListeCarnetAdresses);
        }

        /// <summary>
        /// Permet de savoir si l'on doit afficher la checkbox "Voir les Collaborateurs" du carnet d'adresses.
        /// L'utilisateur doit avoir les droits "accès à toutes les entreprises" pour que la checkbox soit affichée.
        /// </summary>
        /// <returns>Retourne le niveau de droit que doit avoir l'utilisateur sur la fonctionnalité du carnet pour que la case soit affichée.</returns>
        public RightType VoirCheckBoxPourVoirColla()
        {
            //Le droit minimum requis est none, car il signifie que l'utilisateur a les droits sur toutes les entreprises.
            return RightType.None;
        }

    }
}
