/*
 * Exposes a password-change entity to the UI as a view with old- and new-password strings, a
 * rights value for the old-password field and a flag that allows an empty new password. The static
 * constructor creates the string descriptors, caps both at Constantes.TailleMotDePasseMax and
 * attaches two static handlers to the instance property. One handler sets the old-password rights
 * to Update on initialization. The other rejects an empty new password unless the flag allows it.
 * ModifierTailleMaxMotDePasse later replaces the cap.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseSecurise
{
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.ComponentModel;
    using Lanlavik.CFGIP.Common;
    
    public class InfosChangementMotDePasseView : EntityViewBase<InfosChangementMotDePasse>
    {
        /// <summary>
        /// Assigned in the static constructor, which also sets its default MaxLength.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String> AncienMotDePasseProperty;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String> NouveauMotDePasseProperty;
        /// <summary>
        /// Représente le type du droit du champ Ancien mot de passe.
        /// </summary>
        public static readonly ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, Lanlavik.Rights.RightType> AncienMotDePasseRightTypeProperty = new ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, Lanlavik.Rights.RightType>("AncienMotDePasseRightType");
        /// <summary>
        /// Représente le type du droit du champ Ancien mot de passe.
        /// </summary>
        public Lanlavik.Rights.RightType AncienMotDePasseRightType
        {
            get
            {
                return GetValue(AncienMotDePasseRightTypeProperty);
            }
            set
            {
                SetValue(AncienMotDePasseRightTypeProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.String AncienMotDePasse {
            get {
                return GetValue(AncienMotDePasseProperty);
            }
            set {
                SetValue(AncienMotDePasseProperty, value);
            }
        }

        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.String NouveauMotDePasse {
            get {
                return GetValue(NouveauMotDePasseProperty);
            }
            set {
                SetValue(NouveauMotDePasseProperty, value);
            }
        }


        /// <summary>
        /// Instance property whose Validating and Initialized events carry the view-level rules
        /// attached below.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView> InfosChangementMotDePasseViewInstance = new EntityInstanceProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView>();

        static InfosChangementMotDePasseView()
        {
            AncienMotDePasseProperty = new EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String>("AncienMotDePasse");
            NouveauMotDePasseProperty = new EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String>("NouveauMotDePasse");
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String>)(NouveauMotDePasseProperty)).MaxLength = Constantes.TailleMotDePasseMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, global::System.String>)(AncienMotDePasseProperty)).MaxLength = Constantes.TailleMotDePasseMax;

            // Both handlers are static and subscribed once per type, so they apply to every view
            // of this entity through e.EntityView. Because the descriptors are static too, a
            // MaxLength change made through any instance affects them all.
            InfosChangementMotDePasseViewInstance.Validating +=
                InfosChangementMotDePasseViewInstance_Validating;
            InfosChangementMotDePasseViewInstance.Initialized +=
                InfosChangementMotDePasseViewInstance_Initialized;
        }

        private static void InfosChangementMotDePasseViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
        {
            // A cancel-triggered initialization keeps the current rights value. Any other trigger
            // resets the old-password field to Update, which MiseEnPlaceParametrageEtContexte can
            // overwrite afterwards.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }
            e.EntityView.AncienMotDePasseRightType = Lanlavik.Rights.RightType.Update;
        }

        
        private static void InfosChangementMotDePasseViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
        {
            // With AutoriseMotDePasseVide false, a null or "" NouveauMotDePasse adds a validation
            // error attached to that property under the ErreurMotDePasseVide resource key. With
            // the flag true, nothing is checked. Length is not checked here.
            if ((!e.EntityView.AutoriseMotDePasseVide) && (string.IsNullOrEmpty(e.EntityView.NouveauMotDePasse)))
            {
                e.BusinessResult.AddError(() => ((e.EntityView).NouveauMotDePasse), Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurMotDePasseVide");
            }
        }

        /// <summary>
        /// Modifie la taille maximale du mot de passe
        /// </summary>
        public void ModifierTailleMaxMotDePasse(int tailleMax)
        {
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)AncienMotDePasseProperty).MaxLength = tailleMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)NouveauMotDePasseProperty).MaxLength = tailleMax;
        }
        
        /// <summary>
        /// A plain property, not a registered view property. It defaults to false, so validation
        /// requires a non-empty new password until the module copies the parameter's setting.
        /// </summary>
        public bool AutoriseMotDePasseVide { get; set; }
    }
}

#pragma warning restore 1591
