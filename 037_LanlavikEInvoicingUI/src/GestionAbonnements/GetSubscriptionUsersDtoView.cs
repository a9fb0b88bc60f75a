/*
 * Wraps one subscription user so it can be shown and edited by the screen's binding layer, and
 * lets that user be detached from a subscription. The user's identifier, first and last name,
 * email address and role names are kept through static property descriptors that the view base
 * reads and writes, not in fields of this class. The detach command receives the subscription id
 * as its parameter, checks connectivity, calls the user service, and on success asks the parent
 * list view to drop the user from that subscription's entries.
 */
using System;

using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.EInvoicing.Contracts.Cecurity;
using Lanlavik.CFGIP.Common;
using Lanlavik.Net;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements
{
    /// <summary>
    /// La vue correspondant à l'aggrégat GetSubscriptionUsersDto.
    /// </summary>
    public class GetSubscriptionUsersDtoView : EntityViewBase<GetSubscriptionUsersDto>
    {
        #region Code généré par l'outillage
        
       
        #region Public Properties
        /// <summary>
        /// GetSubscriptionUsersDtoView
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView> GetSubscriptionUsersDtoViewInstance = new EntityInstanceProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView>();
        
        #region Id
        /// <summary>
        /// Id property definition
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, global::System.Guid> IdProperty = new EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, global::System.Guid>("Id");
        
        /// <summary>
        /// Gets or sets Id 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Guid Id
        {
            // The value comes from the view base's storage under IdProperty; this Id is the user
            // identifier the detach command sends to the service and hands to the parent view for
            // removal.
            get
            {
                return this.GetValue(IdProperty);
            }
            // Writes go through SetValue so the view base sees the change, which a plain field
            // could not offer.
            set
            {
                this.SetValue(IdProperty, value);
            }
        }
        #endregion Id
        
        #region FirstName
        /// <summary>
        /// FirstName property definition
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string> FirstNameProperty = new EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string>("FirstName");
        
        /// <summary>
        /// Gets or sets FirstName 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string FirstName
        {
            // Reads the first name registered under the "FirstName" descriptor; a null string is
            // returned as stored.
            get
            {
                return this.GetValue(FirstNameProperty);
            }
            set
            {
                this.SetValue(FirstNameProperty, value);
            }
        }
        #endregion FirstName
        
        #region LastName
        /// <summary>
        /// LastName property definition
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string> LastNameProperty = new EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string>("LastName");
        
        /// <summary>
        /// Gets or sets LastName 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LastName
        {
            // Reads the last name held under LastNameProperty, the same pattern as the other
            // members of this view.
            get
            {
                return this.GetValue(LastNameProperty);
            }
            set
            {
                this.SetValue(LastNameProperty, value);
            }
        }
        #endregion LastName
        
        #region EmailAddress
        /// <summary>
        /// EmailAddress property definition
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string> EmailAddressProperty = new EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string>("EmailAddress");
        
        /// <summary>
        /// Gets or sets EmailAddress 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string EmailAddress
        {
            // The email address is read through its descriptor like the names, so any binding on
            // it follows the view base's rules.
            get
            {
                return this.GetValue(EmailAddressProperty);
            }
            set
            {
                this.SetValue(EmailAddressProperty, value);
            }
        }
        #endregion EmailAddress
        
        #region Roles
        /// <summary>
        /// Roles property definition
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string[]> RolesProperty = new EntityValueProperty<GetSubscriptionUsersDto, GetSubscriptionUsersDtoView, string[]>("Roles");
        
        /// <summary>
        /// Gets or sets Roles 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string[] Roles
        {
            // Roles is a string array read whole from the view base; an empty or null array is
            // returned as it is.
            get
            {
                return this.GetValue(RolesProperty);
            }
            // Assigning replaces the whole array through SetValue; changing items inside the array
            // does not go through SetValue.
            set
            {
                this.SetValue(RolesProperty, value);
            }
        }
        #endregion Roles
        #endregion Public Properties
        #endregion Code généré par l'outillage

        #region ViewCommand DetacherUtilisateurCommand
        /// <summary>
        /// La commande "DetacherUtilisateurCommand".
        /// </summary>
        public static readonly ViewBase<GetSubscriptionUsersDto>.ViewCommandProperty<GetSubscriptionUsersDtoView> DetacherUtilisateurCommandProperty = new ViewBase<GetSubscriptionUsersDto>.ViewCommandProperty<GetSubscriptionUsersDtoView>("DetacherUtilisateurCommand", DetacherUtilisateurCommandProperty_Execute);
        /// <summary>
        /// Accès à la commande "DetacherUtilisateurCommand".
        /// </summary>
        public ViewCommand DetacherUtilisateurCommand { get { return this.GetValue(DetacherUtilisateurCommandProperty); } }
        /// <summary>
        /// L'action à réaliser.
        /// </summary>
        /// <param name="sender">L'objet appelant l'action.</param>
        /// <param name="e">Les arguments de l'action.</param>        
        private static void DetacherUtilisateurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GetSubscriptionUsersDtoView> e)
        {
            // The wait status is raised first because the connectivity probe and the service call
            // that follow may both take time.
            Wait.ShowWaitStatus();
            // With no internet access, the command reports a web-service error through the view's
            // business-error channel and stops before it looks at the parameter, so no service
            // call is made.
            if (!InternetConnection.CheckInternetConnection())
            {
                // The message comes from the shared application resources, under the same key the
                // subscription module uses for its own connectivity check.
                e.EntityView.CheckBusinessError(BusinessErrorKindsCFGIP.ErreurWebService, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InternetIndisponible"));
                // Returning here leaves the user list unchanged, because the parent view is only
                // updated after a successful detach.
                return;
            }
            //Si pas de parametre, on quitte le traitement.
            if (!(e.Parameter is Guid?)) return; 
            //Si pas d'abonnement en cours mal défini, on quitte le traitement.
            var abonnementAchats = (Guid?)e.Parameter;   
            // The parameter names the subscription to detach from. It and this view's Id are both
            // passed to the service as strings, so a Guid becomes its 36-character hyphenated
            // text.
            if (!abonnementAchats.HasValue) return;
            //On détache l'utilisateur de l'abonnement.
            var result = ServiceProviderHelper<ICecurityUserService>.Instance.DetacherUtilisateurAbonnement(abonnementAchats.ToString(), e.EntityView.Id.ToString());

            // The parent view is asked to remove the user only when the result succeeds, and a
            // failed result leaves the list as it was. The cast uses `as` with `?.`, so if the
            // parent is not a UtilisateursAbonnementsCecurityView the detach still happens on the
            // service but the list on screen is not changed.
            if (e.EntityView.CheckBusinessResult(result))
            {
                (e.EntityView.ParentView as UtilisateursAbonnementsCecurityView)?.SupprimerUtilisateurListeAbonnement(abonnementAchats.Value, e.EntityView.Id);
            }
        }

        #endregion
    }
}
