using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.EInvoicing.Contracts.Cecurity;
using Lanlavik.Rights;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateur
{
    /// <summary>
    /// Vue associée à la classe UI <see cref="RattachementUtilisateurUIView" />.
    /// </summary>
    public class RattachementUtilisateurUIView : EntityViewBase<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI>
    {
        #region properties
        /// <summary>
        /// This is set to true by a successful search and is checked by validation before save.
        /// It is reset to false whenever the e-mail changes afterwards.
        /// </summary>
        public bool RechercheEffecutee { get; set; }
        #endregion  
        #region ViewValueProperties

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        public static readonly ViewCommandProperty<RattachementUtilisateurUIView> RechercherUtilisateurCommandProperty = new ViewCommandProperty<RattachementUtilisateurUIView>(
          "RechercherUtilisateurCommand",
           RechercherUtilisateurCommandProperty_Execute,
           RechercherUtilisateurCommandProperty_CanExecute,
           Array.Empty<IExtendedInputGesture>());

        /// <summary>
        /// Obtient la commande de recherche de l'utilisateur à partir de son email.
        /// </summary>
        public ViewCommand RechercherUtilisateurCommand { get { return GetValue(RechercherUtilisateurCommandProperty); } }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        public static readonly ViewValueProperty<RattachementUtilisateurUIView, string> RessourceMessageUtilisateurProperty = new ViewValueProperty<RattachementUtilisateurUIView, string>("RessourceMessageUtilisateur");

        /// <summary>
        /// Obtient ou définit le message affiché à l'issue de la recherche de l'utilisateur.
        /// La propriété n'une valeur <see langword="null"/> par défaut.
        /// </summary>
        public string RessourceMessageUtilisateur
        {
            get { return GetValue(RessourceMessageUtilisateurProperty); }
            set { SetValue(RessourceMessageUtilisateurProperty, value); }
        }
        
        /// <summary>
        /// Définit la propriété de type <see cref="RightType"/>.
        /// Aucun code n'est exécuté lors des changements de cette propriété.
        /// </summary>
        public static readonly ViewValueProperty<RattachementUtilisateurUIView, RightType> EstUtilisateurInterneRightTypeProperty = new ViewValueProperty<RattachementUtilisateurUIView, RightType>("EstUtilisateurInterneRightType");

        /// <summary>
        /// Obtient ou définit le droit de saisie du caractère interne de l'utilisateur.
        /// </summary>
        public RightType EstUtilisateurInterneRightType
        {
            get { return GetValue(EstUtilisateurInterneRightTypeProperty); }
            set { SetValue(EstUtilisateurInterneRightTypeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur du contrôle (RightType) 'MessageUtilisateurNonInterne'.
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [DependOn("EstUtilisateurInterne")]
        public RightType RightTypeMessageUtilisateurNonInterne
        {
            // Only an explicit false shows the "not internal" message. A null value, meaning no
            // answer yet, shows neither this message nor the name fields.
            get { return (EstUtilisateurInterne.HasValue && !EstUtilisateurInterne.Value) ? RightType.Update : RightType.Hidden; }
        }

        /// <summary>
        /// Obtient ou définit la valeur du contrôle (RightType) 'ZoneSaisieNomPrenom'.
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [DependOn("EstUtilisateurInterne")]
        public RightType RightTypeSaisieNomPrenom 
        {
            // The last name and first name are mandatory only for an explicit true. Null and false
            // both hide them.
            get { return (EstUtilisateurInterne.HasValue && EstUtilisateurInterne.Value) ? RightType.Update : RightType.Hidden; }
        }
       
        /// <summary>
        /// Obtient ou définit la valeur du contrôle (RightType) 'AjouterUtilisateur'.
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [DependOn("EmailUtilisateur")]
        [DependOn("EstUtilisateurInterne")]
        [DependOn("UserId")]
        public RightType AjouterUtilisateurRightType
        {
            get 
            {
                // Adding is allowed only once an e-mail is entered and there is either a found
                // account or an explicit "internal" answer. For example, with an e-mail, no UserId
                // and EstUtilisateurInterne null or false, the result is Deny. With the same
                // inputs and true, the result is Mandatory.
                if (string.IsNullOrEmpty(EmailUtilisateur) || (GuidHelper.IsNullOrEmpty(UserId) && !EstUtilisateurInterne.GetValueOrDefault()))
                {
                    return RightType.Hidden;
                }
                return RightType.Update; 
            }
        }

        /// <summary>
        /// Définit l'instance de la vue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView> RattachementUtilisateurUIViewInstance = new EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView>();

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Guid>> UserIdProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Guid>>("UserId");

        #endregion
        
        #region ViewValueCommandProperties

        /// <summary>
        /// Obtient ou définit la valeur de la property 'UserId'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Nullable<global::System.Guid> UserId
        {
            get
            {
                return GetValue(UserIdProperty);
            }
            
            set
            {
                SetValue(UserIdProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>> AttacherSurAbonnementAchatsProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>>("AttacherSurAbonnementAchats");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'AttacherSurAbonnementAchats'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Nullable<global::System.Boolean> AttacherSurAbonnementAchats
        {
            get
            {
                return GetValue(AttacherSurAbonnementAchatsProperty);
            }
            
            set
            {
                SetValue(AttacherSurAbonnementAchatsProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>> AttacherSurAbonnementVentesProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>>("AttacherSurAbonnementVentes");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'AttacherSurAbonnementVentes'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Nullable<global::System.Boolean> AttacherSurAbonnementVentes
        {
            get
            {
                return GetValue(AttacherSurAbonnementVentesProperty);
            }
            
            set
            {
                SetValue(AttacherSurAbonnementVentesProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String> EmailUtilisateurProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String>("EmailUtilisateur");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'EmailUtilisateur'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.String EmailUtilisateur
        {
            get
            {
                return GetValue(EmailUtilisateurProperty);
            }
            
            set
            {
                SetValue(EmailUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String> NomUtilisateurProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String>("NomUtilisateur");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'NomUtilisateur'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.String NomUtilisateur
        {
            get
            {
                return GetValue(NomUtilisateurProperty);
            }
            
            set
            {
                SetValue(NomUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String> PrenomUtilisateurProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.String>("PrenomUtilisateur");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'PrenomUtilisateur'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.String PrenomUtilisateur
        {
            get
            {
                return GetValue(PrenomUtilisateurProperty);
            }
            
            set
            {
                SetValue(PrenomUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>> EstUtilisateurInterneProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, global::System.Nullable<global::System.Boolean>>("EstUtilisateurInterne");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'EstUtilisateurInterne'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Nullable<global::System.Boolean> EstUtilisateurInterne
        {
            get
            {
                return GetValue(EstUtilisateurInterneProperty);
            }
            
            set
            {
                SetValue(EstUtilisateurInterneProperty, value);
            }
        }

        /// <summary>
        /// Définit la propriété de type <typeparamref name="T" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.TypeAction> ActionProperty = new EntityValueProperty<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.TypeAction>("Action");

        /// <summary>
        /// Obtient ou définit la valeur de la property 'Action'
        /// La propriété n'a pas de valeur null par défaut.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.TypeAction Action
        {
            get
            {
                return GetValue(ActionProperty);
            }
            
            set
            {
                SetValue(ActionProperty, value);
            }
        }

        #endregion
        #region LifeCycle

        /// <summary>
        /// Constructeurs de classe
        /// </summary>
        static RattachementUtilisateurUIView()
        {
            // Enregistrement des handlers de la pour le cycle de vie de la classe.
            RattachementUtilisateurUIViewInstance.Validating += RattachementUtilisateurUIViewInstance_Validating;
            // The handlers are registered once in the static constructor, because they are
            // attached to the static property descriptors and so apply to every instance of this
            // view.
            EstUtilisateurInterneProperty.Changed += EstUtilisateurInterneProperty_Changed;
            EmailUtilisateurProperty.Changed += EmailUtilisateurProperty_Changed;
        }

        /// <summary>
        /// Une nouvelle adresse impose de relancer la recherche.
        /// </summary>
        private static void EmailUtilisateurProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, System.String> e)
        {
            e.EntityView.RechercheEffecutee = false;
        }

        
        /// <summary>
        /// Le changement du control est terminé
        /// </summary>
        /// <param name="sender" type="object" />
        /// <param name="e" type="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, System.Nullable<System.Boolean>>" />
        private static void EstUtilisateurInterneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView, System.Nullable<System.Boolean>> e)
        {
            // Both false and null count as "not internal". The names are only asked for an
            // internal user, so stale values are dropped instead of being saved.
            if (!e.CurrentValue.GetValueOrDefault())
            {
                e.EntityView.NomUtilisateur = null;
                e.EntityView.PrenomUtilisateur = null;
            }
        }

        private static void RattachementUtilisateurUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, RattachementUtilisateurUIView> e)
        {
            // "!= true" treats null the same as false, so an untouched checkbox fails the check.
            // The error is attached to both boxes so that each one is highlighted.
            if (e.EntityView.AttacherSurAbonnementAchats != true && e.EntityView.AttacherSurAbonnementVentes != true)
            {
                e.BusinessResult.AddError(() => e.EntityView.AttacherSurAbonnementAchats, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurSelectionTypeFactureVide");
                e.BusinessResult.AddError(() => e.EntityView.AttacherSurAbonnementVentes, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurSelectionTypeFactureVide");
            }

            // A whitespace-only e-mail counts as empty here. The search trims the address before
            // checking it.
            if (string.IsNullOrWhiteSpace(e.EntityView.EmailUtilisateur))
            {
                e.BusinessResult.AddError(() => e.EntityView.EmailUtilisateur, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurEmailVide");
            }

            if (!e.EntityView.RechercheEffecutee)
            {
                e.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurRechercheNonLancee");
                // Stop here while no search has run. The rules below depend on UserId and
                // EstUtilisateurInterne, which only the search sets, so they would report
                // misleading errors before it.
                return;
            }

            // This applies to a new user only. The user must answer whether they are internal. For
            // a found account the flag was reset to null on purpose, so it is not required.
            if (GuidHelper.IsNullOrEmpty(e.EntityView.UserId) && !e.EntityView.EstUtilisateurInterne.HasValue)
            {
                e.BusinessResult.AddError(() => e.EntityView.EstUtilisateurInterne, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurEstUtilisateurVide");
            }

            // En cas d'ajout d'utilisateur, il faut que l'on demande de premier coup s'il est interne ou non
            if (GuidHelper.IsNullOrEmpty(e.EntityView.UserId) && e.EntityView.EstUtilisateurInterne == false)
            {
                e.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurUtilisateurDoitCreerCompte");
            }

            // Only a new internal user needs a last name and a first name. GetValueOrDefault makes
            // null behave like false, which has already been reported above.
            if (GuidHelper.IsNullOrEmpty(e.EntityView.UserId) && (e.EntityView.EstUtilisateurInterne.GetValueOrDefault()))
            {
                if (string.IsNullOrWhiteSpace(e.EntityView.NomUtilisateur))
                {
                    e.BusinessResult.AddError(() => e.EntityView.NomUtilisateur, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurNomVide");
                }

                if (string.IsNullOrWhiteSpace(e.EntityView.PrenomUtilisateur))
                {
                    e.BusinessResult.AddError(() => e.EntityView.PrenomUtilisateur, BusinessErrorKindsCFGIP.ErreurValidation, "EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.ErreurPrenomVide");
                }
            }
        }

        private static void RechercherUtilisateurCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<RattachementUtilisateurUIView> e)
        {
            // The search can always run. An empty or malformed e-mail is rejected inside the
            // command by the e-mail check.
            e.CanExecute = true;
        }

        /// <summary>
        /// Appels du Service Recherche pour trouver les infos user en fonction de l'email
        /// </summary>
        /// <param name="sender" type="object" />
        /// <param name="e" type="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI, Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUIView>" />
        private static void RechercherUtilisateurCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<RattachementUtilisateurUIView> e)
        {
            BusinessResult valResult;

            // The address is trimmed before both the format check and the lookup, so surrounding
            // spaces neither fail the check nor change the search. The stored EmailUtilisateur
            // keeps its spaces.
            BusinessHelper.CheckEmail(e.EntityView.EmailUtilisateur?.Trim(), out valResult);
            if (valResult.HasViolations())
            {
                UIEntities.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurUI entite = e.EntityView.Entity;
                // Only the first violation is shown, and it is attached to the e-mail field. The
                // lookup is not called while the format is invalid, so RechercheEffecutee keeps
                // its previous value.
                e.EntityView.CheckBusinessError(() => entite.EmailUtilisateur, valResult.Violations[0].ErrorKind, valResult.Violations[0].Message);
                return;
            }

            var result = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService>.Instance.ObtenirCecurityUserParEmail(e.EntityView.EmailUtilisateur?.Trim());
            // The view state is changed only when the service call succeeded. On failure, UserId,
            // Action and the message stay as they were after the previous search.
            if (e.EntityView.CheckBusinessResult(result))
            {
                // This flag is set even when no account exists. "Not found" is a valid outcome
                // that leads to adding a new user.
                e.EntityView.RechercheEffecutee = true;
                // A null value means no account matches the e-mail. This is not treated as an
                // error.
                if (result.Value != null)
                {
                    e.EntityView.UserId = result.Value.Id;
                    e.EntityView.RessourceMessageUtilisateur = ApplicationResources.Instance.GetString("EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.UtilisateurTrouve");
                    // Ajout means attaching an existing account. The internal choice is
                    // then locked with Deny, because that question only applies to a new account.
                    e.EntityView.Action = TypeAction.Ajout;
                    e.EntityView.EstUtilisateurInterneRightType = RightType.Hidden;
                    // For an account that was found, the internal flag no longer applies. Clearing
                    // it also clears the name fields through
                    // EstUtilisateurInterneProperty_Changed, and it sets both
                    // RightTypeSaisieNomPrenom and RightTypeMessageUtilisateurNonInterne to Deny.
                    e.EntityView.EstUtilisateurInterne = null;
                }
                else
                {
                    // Clear any UserId left over from an earlier search that did find an account.
                    // Otherwise a new e-mail that is not found would still be saved against the
                    // old user.
                    e.EntityView.UserId = null;
                    e.EntityView.RessourceMessageUtilisateur = ApplicationResources.Instance.GetString("EInvoicing.GestionAbonnements.RattachementUtilisateur.RattachementUtilisateurForm.UtilisateurNonTrouve");
                    // The user must now state whether the new account is internal. The validation
                    // then requires that answer.
                    e.EntityView.Action = TypeAction.CreationEttAjout;
                    e.EntityView.EstUtilisateurInterneRightType = RightType.Update;
                }
            }
        }

        #endregion LifeCycle
    }
}
