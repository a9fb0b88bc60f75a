namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    using System.CodeDom.Compiler;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using CodeDom = System.CodeDom;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

    /// <summary>
    /// View of NatureOperationTypeDossierFaitTVA Entity.
    /// </summary>
    public partial class NatureOperationTypeDossierFaitTVAView : EntityViewBase<NatureOperationTypeDossierFaitTVA>
    {
        /// <summary>
        ///  Entity Instance Property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView> NatureOperationTypeDossierFaitTVAViewInstance
            = new EntityInstanceProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView>();

        /// <summary>
        ///  NatureOperationTVACode property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, string> NatureOperationTVACodeProperty
            = new EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, string>("NatureOperationTVACode");

        /// <summary>
        ///  FaitGenerateurTVA property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, FaitGenerateurTVA> FaitGenerateurTVAProperty
            = new EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, FaitGenerateurTVA>("FaitGenerateurTVA");

        /// <summary>
        ///  TypeDossier property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, TypeDossier> TypeDossierProperty
            = new EntityValueProperty<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, TypeDossier>("TypeDossier");

        static NatureOperationTypeDossierFaitTVAView()
        {
            NatureOperationTypeDossierFaitTVAViewInstance.SetDefaultValues += NatureOperationTypeDossierFaitTVAViewInstance_SetDefaultValues;
        }

        private static void NatureOperationTypeDossierFaitTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView> e)
        {
            e.NewEntity.TypeDossier = TypeDossier.Facturation;
            e.NewEntity.FaitGenerateurTVA = FaitGenerateurTVA.Comptable;
            e.IsRecordable = true;
        }

        /// <summary>
        /// Gets or sets property NatureOperationTVACode.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NatureOperationTVACode
        {
            get { return this.GetValue<string>(NatureOperationTVACodeProperty); }
            set { this.SetValue<string>(NatureOperationTVACodeProperty, value); }
        }

        /// <summary>
        /// Gets or sets property FaitGenerateurTVA.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FaitGenerateurTVA FaitGenerateurTVA
        {
            get { return this.GetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty); }
            set { this.SetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty, value); }
        }

        /// <summary>
        /// Gets or sets property TypeDossier.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDossier TypeDossier
        {
            get { return this.GetValue<TypeDossier>(TypeDossierProperty); }
            set { this.SetValue<TypeDossier>(TypeDossierProperty, value); }
        }
    }
}
