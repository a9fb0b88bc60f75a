using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Contracts.Cecurity;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.Net;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.EInvoicing.Rules.Cecurity;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements
{
    /// <summary>
    /// Module de gestion des utilisateurs rattachés aux abonnements Cecurity.
    /// </summary>
    public class GererUtilisateursAbonnementCecurityModule : UIItemModule<UtilisateursAbonnementsCecurity, UtilisateursAbonnementsCecurityView>
    {
        #region Propriétés obligatoires
        /// <summary>
        /// Obligatoire pour le bon fonctionnement de la classe de base.
        /// L'objet détient les options de base du module.
        /// A modifier par ex. avec UIModuleReadOnlyOptions pour un module lecture seulement
        /// </summary>
        public GererUtilisateursAbonnementCecurityModule()
            : base(
                   UIModuleBaseOptions.ReadOnly,
                   UIModuleBaseOptions.NotNotifyEditing
            )
        { }

        #endregion

        /// <summary>
        /// Siret entreprise en cours
        /// </summary>
        public string SiretEntreprise { get; set; }
        /// <summary>
        /// The customer id is cached. A null or empty value triggers a new service lookup on the
        /// next call.
        /// </summary>
        private Guid? _customerId = null;
 
        /// <summary>
        /// Récupère le customerId
        /// </summary>
        public Guid? GetCustomerId()
        {
            // A failed lookup leaves the cache empty, so the call is retried the next time a user
            // is created.
            if (GuidHelper.IsNullOrEmpty(_customerId))
            {
                var result = ServiceProviderHelper<IEInvoicingApiService>.Instance.ObtenirCustomerId(SiretEntreprise);
                // A failed result is reported through the module and the method returns null.
                if (this.CheckBusinessResult(result))
                    _customerId = result.Value;
            }
            return _customerId;
        }
        #region ChargerUtilisateurs    
        /// <summary>
        /// Méthode pour charger les utilisateurs des abonnements.
        /// </summary>
        public void ChargerUtilisateurs(string idAbonnementAchats, string idAbonnementVentes)
        {
            // The wait status is shown before the connection check, so it also covers the early
            // return when offline.
            Wait.ShowWaitStatus();
            // No service call is made when offline, and the current list stays as it is.
            if (!InternetConnection.CheckInternetConnection())
            {
                this.CheckBusinessError(BusinessErrorKindsCFGIP.ErreurWebService, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InternetIndisponible"));
                return;
            }
            var result = ServiceProviderHelper<ICecurityUserService>.Instance.ObtenirUtilisateursAbonnements(idAbonnementAchats, idAbonnementVentes);        
            if (this.CheckBusinessResult(result))
            {           
                // The loaded state is recorded as the default, then the item becomes current, so
                // reloading the list does not count as unsaved editing.
                Manager.SaveExecutedDefault(this);
                Manager.MoveCurrentTo(result.Value);                
            }
        }        
        #endregion

        #region ViewCommand AjouterUtilisateurCommand
        /// <summary>
        /// La commande "AjouterUtilisateurCommand".
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<UtilisateursAbonnementsCecurity>>.ViewCommandProperty<GererUtilisateursAbonnementCecurityModule> AjouterUtilisateurCommandProperty = new ViewBase<ItemOfEntity<UtilisateursAbonnementsCecurity>>.ViewCommandProperty<GererUtilisateursAbonnementCecurityModule>("AjouterUtilisateurCommand", AjouterUtilisateurCommandProperty_Execute);
        /// <summary>
        /// Accès à la commande "AjouterUtilisateurCommand".
        /// </summary>
        public ViewCommand AjouterUtilisateurCommand { get { return this.GetValue(AjouterUtilisateurCommandProperty); } }
        /// <summary>
        /// L'action à réaliser.
        /// </summary>
        /// <param name="sender">L'objet appelant l'action.</param>
        /// <param name="e">Les arguments de l'action.</param>        
        private static void AjouterUtilisateurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GererUtilisateursAbonnementCecurityModule> e)
        {
            //On affiche notre IHM permettant de depuis un mail existant ou non rattacher (ou créer un utilisateur) à un abonnement.
            using (var utilisateurForm = new RattachementUtilisateurForm())
            {
                RattachementUtilisateurUI infosRattachement;
                // The dialog fills the attachment details. Nothing happens unless the user
                // confirms and the details are not null.
                var retour = utilisateurForm.ShowDialog(out infosRattachement);
                //Si on valide l'ajout d'un utilisateur existant
                if (retour == DialogResult.OK && infosRattachement != null)
                {
                    //On vérifie la connexion à internet (Au cas.... mais normalement nécessaire si on a le bouton ajouter d'accessible, et donc presence du service cecurity)
                    if (!InternetConnection.CheckInternetConnection())
                    {
                        e.EntityView.CheckBusinessError(BusinessErrorKindsCFGIP.ErreurWebService, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InternetIndisponible"));
                        return;
                    }

                    //S'il s'agit de la création d'un nouvel utilisateur ET qu'on a bien un Customer
                    if (infosRattachement.Action == TypeAction.CreationEttAjout && !GuidHelper.IsNullOrEmpty(e.EntityView.GetCustomerId()))
                    {
                        var result = e.EntityView.CreerUtilisateurSurCustomer(infosRattachement);
                        //Si erreur lors de l'appel service ou pas de customer, on quitte
                        if (!e.EntityView.CheckBusinessResult(result) || GuidHelper.IsNullOrEmpty(result.Value)) return;
                        else //Sinon, on a bien un utilisateur, on backup l'id de l'utilisateur dans les infos de rattachement.
                            infosRattachement.UserId = result.Value;                        
                    }

                    //S'il s'agit d'un utilisateur mail relaié
                    if (!GuidHelper.IsNullOrEmpty(infosRattachement.UserId) &&
                        e.EntityView.CheckBusinessResult(e.EntityView.RattacherUtilisateur(infosRattachement)))
                    {                        
                        // The list is reloaded with the current item's two subscription ids, so
                        // both lists show the new attachment.
                        e.EntityView.ChargerUtilisateurs(e.EntityView.CurrentItem.AbonnementAchatId.ToString(), e.EntityView.CurrentItem.AbonnementVenteId.ToString());
                        DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("EInvoicing.GestionAbonnements.GererUtilisateursAbonnementCecurityForm.ValidationAjoutUtilisateur"));
                    }
                }


            }
        }    
        #endregion

        #region Méthodes Métier.
        /// <summary>
        /// Créé un utilisateur Cecurity sur le customer en cours
        /// </summary>
        /// <param name="infosRattachement">Informations sur l'utilisateur à créer</param>
        /// <returns>Id de l'utilisateur créé</returns>
        private BusinessResult<Guid?> CreerUtilisateurSurCustomer(RattachementUtilisateurUI infosRattachement)
        {
            var result = new BusinessResult<Guid?>();


            // May call the service when the id is not cached yet. If no customer id is found, an
            // empty successful result is returned.
            var customerId = GetCustomerId();
            //S'il s'agit de la création d'un nouvel utilisateur ET qu'on a bien un Customer
            if (!GuidHelper.IsNullOrEmpty(customerId))
            {                
                    User _user = new User
                    {
                        FirstName = infosRattachement.PrenomUtilisateur,
                        LastName = infosRattachement.NomUtilisateur,
                        Email = infosRattachement.EmailUtilisateur.Trim()
                    };  

                    //Ajout de l'utilisateur sur le customer
                    var retourCreationUser = ServiceProviderHelper<ICecurityUserService>.Instance.CreerUserPourCustomer(customerId.Value, _user);
                    //On fusionne les résultats
                    result.Merge(retourCreationUser);
                    //S'il y a la moindre erreur lors du retour web service... ou que le aurait pas l'id
                    if (!result.IsSuccess || GuidHelper.IsNullOrEmpty(retourCreationUser.Value))
                        return result;
                    //On met l'id de l'utilisateur ainsi créé.
                    result.Value = retourCreationUser.Value;               
            }

            return result;
        }

        /// <summary>
        /// Rattache un utilisateur à 0,1 ou 2 abonnements
        /// </summary>
        /// <param name="infosRattachement">Informations du rattachement de l'utilisateur</param>
        /// <returns>Résultat du traitement</returns>
        private BusinessResult RattacherUtilisateur(RattachementUtilisateurUI infosRattachement)
        {
            // With neither flag set, this returns success without any call.
            var result = new BusinessResult();
            if (infosRattachement.AttacherSurAbonnementAchats)
            {
                result.Merge(ServiceProviderHelper<ICecurityUserService>.Instance.AttacherUtilisateurAbonnement(this.CurrentItem.AbonnementAchatId, infosRattachement.UserId.Value, SubscriptionsRules.InboundInvoiceType));
            }
            // The sales attachment is attempted only if the purchase step succeeded, so a failure
            // never leaves the user on sales alone.
            if (result.IsSuccess && infosRattachement.AttacherSurAbonnementVentes)
            {
                result.Merge(ServiceProviderHelper<ICecurityUserService>.Instance.AttacherUtilisateurAbonnement(this.CurrentItem.AbonnementVenteId, infosRattachement.UserId.Value, SubscriptionsRules.OutboundInvoiceType));
            }
            return result;
        }
        #endregion
    }
}
