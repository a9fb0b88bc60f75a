#region Usings directives

using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


using System.CodeDom.Compiler;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;

#endregion // Usings directives

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue de l'entité ParamRegleValidation.
    /// </summary>
    public  class ParamRegleValidationView : EntityViewBase<ParamRegleValidation>
    {
        #region EntityViewInstance

        /// <summary>
        /// TypeViewEntity's Property que renvoie le ParamRegleValidationView.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamRegleValidation, ParamRegleValidationView> ParamRegleValidationViewInstance = new EntityInstanceProperty<ParamRegleValidation, ParamRegleValidationView>();

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "Id" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Guid> IdProperty = new EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Guid>("Id");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "ClasseId" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Guid?> ClasseIdProperty = new EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Guid?>("ClasseId");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "Validation" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> ValidationProperty = new EntityReferenceProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("Validation");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "Message" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.String> MessageProperty = new EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.String>("Message");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "Ordre" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Int32?> OrdreProperty = new EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, System.Int32?>("Ordre");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "TypeValidation" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran> TypeValidationProperty = new EntityValueProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran>("TypeValidation");

        /// <summary>
        /// Gets the PropertyDescriptor for ParamRegleValidationView's "IdentificationInstance" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> IdentificationInstanceProperty = new EntityReferenceProperty<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("IdentificationInstance");



        #endregion // EntityViewInstance

        #region ViewEvents
        // implémentation des ViewEvents

        static  ParamRegleValidationView ()
        {
            ParamRegleValidationViewInstance.Validating += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamRegleValidation, ParamRegleValidationView>>(ParamRegleValidationViewInstance_Validating);
            ParamRegleValidationViewInstance.SetDefaultValues += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleValidation, ParamRegleValidationView>>(ParamRegleValidationViewInstance_SetDefaultValues);
            TypeValidationProperty.Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran>>(TypeValidationProperty_Changed);
        }

        private static void ParamRegleValidationViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleValidation, ParamRegleValidationView> e)
        {
            e.NewEntity.Id=Guid.NewGuid();
            e.NewEntity.Validation = new DonneeFormule() { Id = Guid.NewGuid() };
            e.NewEntity.IdentificationInstance = new DonneeFormule() { Id = Guid.NewGuid() };
        }

        private static void TypeValidationProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParamRegleValidation, ParamRegleValidationView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran> e)
        {
            if (e.CurrentValue == EnumEvenementValidationEcran.ValidationEval)
            {
                if (e.EntityView.ClasseId != null)
                {
                    e.EntityView.SetValueWithoutEdit(ParamRegleValidationView.ClasseIdProperty, null);
                }
            }
        }

        private static void ParamRegleValidationViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamRegleValidation, ParamRegleValidationView> e)
        {
            ParamRegleValidation entity = e.EntityView.Entity as ParamRegleValidation;
            ParamRegleValidationView validationView = e.EntityView as ParamRegleValidationView;

            if (validationView.TypeValidation == EnumEvenementValidationEcran.Instance)
            {
                if (validationView.ClasseId == null)
                {
                    e.BusinessResult.AddError(() => entity.ClasseId
                    , BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheuseObligatoire
                    , BusinessErrorResApplicationParametree.ParamEcranTravail.ClasseMetierDeclencheuseObligatoire);
                }
            }

            if (validationView.Validation.ExpressionMetier.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => entity.Validation.ExpressionMetier
       , BusinessErrorKindsApplicationParametree.RegleValidationObligatoire
       , BusinessErrorResApplicationParametree.ParamEcranTravail.RegleValidationObligatoire);
            }

            if (RTFHelper.RTFToText(validationView.Message).IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => entity.Message
        , BusinessErrorKindsApplicationParametree.TexteRegleValidationObligatoire
        , BusinessErrorResApplicationParametree.ParamEcranTravail.TexteRegleValidationObligatoire);
            }
        }
        #endregion // ViewEvents


        #region Public Properties

        /// <summary>
        /// Gets or sets the Id value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// System.Guid
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ClasseId value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// System.Guid?
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? ClasseId
        {
            get { return GetValue(ClasseIdProperty); }
            set { SetValue(ClasseIdProperty, value); }
        }

        /// <summary>
        /// Gets the Validation value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView Validation
        {
            get { return GetValue(ValidationProperty); }
        }

        /// <summary>
        /// Gets or sets the Message value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// System.String
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Message
        {
            get { return GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Ordre value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// System.Int32?
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? Ordre
        {
            get { return GetValue(OrdreProperty); }
            set { SetValue(OrdreProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TypeValidation value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementValidationEcran TypeValidation
        {
            get { return GetValue(TypeValidationProperty); }
            set { SetValue(TypeValidationProperty, value); }
        }

        /// <summary>
        /// Gets the IdentificationInstance value of the ParamRegleValidationView.
        /// </summary>
        /// <value>
        /// Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView IdentificationInstance
        {
            get { return GetValue(IdentificationInstanceProperty); }
        }

        #endregion // Public Properties


        #region Public Methods

        #region DependOn methods

        /// <summary>
        /// Gets the value of EstAutoriseMotClefThis.
        /// </summary>
        /// <value>
        /// System.Boolean
        /// </value>
        [DependOn("ClasseId")]
        public System.Boolean EstAutoriseMotClefThis
        {
            get
            {
                return !this.ClasseId.IsNullOrEmpty();
            }
        }

        /// <summary>
        /// Gets the value of EstDeclenchementInstance.
        /// </summary>
        /// <value>
        /// System.Boolean
        /// </value>
        [DependOn("TypeValidation")]
        public System.Boolean EstDeclenchementInstance
        {
            get
            {
                return this.TypeValidation == EnumEvenementValidationEcran.Instance;
            }
        }

        #endregion // DependOn methods

        #endregion // Public Methods

    }
}
