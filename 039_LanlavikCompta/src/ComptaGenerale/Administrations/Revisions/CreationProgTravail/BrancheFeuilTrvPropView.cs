namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using ActionDefaut = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut;

    /// <summary>
    /// Vue pour l'entité métier <see cref="BrancheFeuilTrvProp"/>.
    /// </summary>
    public class BrancheFeuilTrvPropView : EntityViewBase<BrancheFeuilTrvProp>
    {
        #region Entity properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView> BrancheFeuilTrvPropViewInstance =
            new EntityInstanceProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView>();

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété BrancheId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> BrancheIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid>("BrancheId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété CaracteristiqueOrigineId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, OrigineVersionProgTravail >("CaracteristiqueOrigineId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété CodeFeuilTrv
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, String> CodeFeuilTrvProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, String>("CodeFeuilTrv");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstActifActuAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstActifActuAutoProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstActifActuAuto");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstActifImportBalanceApresActu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstActifImportBalanceApresActuProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstActifImportBalanceApresActu");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstActifImportBalanceAvantActu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstActifImportBalanceAvantActuProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstActifImportBalanceAvantActu");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstActifImportGLAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstActifImportGLAutoProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstActifImportGLAuto");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstActifRepriseN1
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstActifRepriseN1Property =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstActifRepriseN1");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété EstNonImprimable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>> EstNonImprimableProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<Boolean>>("EstNonImprimable");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété FeuilTrvActionDefautId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<ActionDefaut>> FeuilTrvActionDefautIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Nullable<ActionDefaut>>("FeuilTrvActionDefautId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété FeuilTrvId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> FeuilTrvIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid>("FeuilTrvId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété IdFonctionnelFeuilTrv
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> IdFonctionnelFeuilTrvProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid>("IdFonctionnelFeuilTrv");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> PerimetreIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid>("PerimetreId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété ProgTrvVersionId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid> ProgTrvVersionIdProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, Guid>("ProgTrvVersionId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété TypeFeuille
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, TypeFeuilTrv> TypeFeuilleProperty =
            new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, TypeFeuilTrv >("TypeFeuille");

        #endregion Entity properties

        #region Entity accessors

        /// <summary>
        /// Gets or sets BrancheId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return this.GetValue<System.Guid>(BrancheIdProperty);
            }

            set
            {
                this.SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets CaracteristiqueOrigineId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineVersionProgTravail CaracteristiqueOrigineId
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty);
            }

            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets CodeFeuilTrv
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeFeuilTrv
        {
            get
            {
                return this.GetValue<System.String>(CodeFeuilTrvProperty);
            }

            set
            {
                this.SetValue<System.String>(CodeFeuilTrvProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActifActuAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstActifActuAuto
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstActifActuAutoProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstActifActuAutoProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActifImportBalanceApresActu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstActifImportBalanceApresActu
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstActifImportBalanceApresActuProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstActifImportBalanceApresActuProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActifImportBalanceAvantActu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstActifImportBalanceAvantActu
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstActifImportBalanceAvantActuProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstActifImportBalanceAvantActuProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActifImportGLAuto
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstActifImportGLAuto
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstActifImportGLAutoProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstActifImportGLAutoProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActifRepriseN1
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstActifRepriseN1
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstActifRepriseN1Property);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstActifRepriseN1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets EstNonImprimable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstNonImprimable
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(EstNonImprimableProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(EstNonImprimableProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets FeuilTrvActionDefautId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<ActionDefaut> FeuilTrvActionDefautId
        {
            get
            {
                return this.GetValue<Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>>(FeuilTrvActionDefautIdProperty);
            }

            set
            {
                this.SetValue<Nullable<ActionDefaut>>(FeuilTrvActionDefautIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets FeuilTrvId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid FeuilTrvId
        {
            get
            {
                return this.GetValue<System.Guid>(FeuilTrvIdProperty);
            }

            set
            {
                this.SetValue<System.Guid>(FeuilTrvIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets IdFonctionnelFeuilTrv
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFonctionnelFeuilTrv
        {
            get
            {
                return this.GetValue<System.Guid>(IdFonctionnelFeuilTrvProperty);
            }

            set
            {
                this.SetValue<System.Guid>(IdFonctionnelFeuilTrvProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<System.Guid>(PerimetreIdProperty);
            }

            set
            {
                this.SetValue<System.Guid>(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets ProgTrvVersionId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProgTrvVersionId
        {
            get
            {
                return this.GetValue<System.Guid>(ProgTrvVersionIdProperty);
            }

            set
            {
                this.SetValue<System.Guid>(ProgTrvVersionIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets TypeFeuille
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFeuilTrv TypeFeuille
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilleProperty);
            }

            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilleProperty, value);
            }
        }

        #endregion Entity accessors
    }
}
