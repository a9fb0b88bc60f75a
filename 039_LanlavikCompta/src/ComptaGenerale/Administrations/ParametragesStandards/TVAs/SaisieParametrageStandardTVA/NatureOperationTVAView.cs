namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using System.Windows.Controls;

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated file")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated file")]
    public class NatureOperationTVAView : EntityViewBase<NatureOperationTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NatureOperationTVA, NatureOperationTVAView> NatureOperationTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<bool>> EstConcerneParOptDebitProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<bool>> EstEnvoyeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<int>> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<NatureOperationTVA, NatureOperationTVAView, NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView> ListNatureOperationTypeDossierFaitTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<NatureOperationTVA, NatureOperationTVAView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, TypeCodeTVA> TypeCodeTVAProperty;

        static NatureOperationTVAView()
        {
            NatureOperationTVAViewInstance = new EntityInstanceProperty<NatureOperationTVA, NatureOperationTVAView>();
            CodeProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, string>(nameof(Code));
            EstConcerneParOptDebitProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<bool>>(nameof(EstConcerneParOptDebit));
            EstEnvoyeProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<bool>>(nameof(EstEnvoye));
            LibelleProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, string>(nameof(Libelle));
            OrdreProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, System.Nullable<int>>(nameof(Ordre));
            ListNatureOperationTypeDossierFaitTVAProperty = new EntityListProperty<NatureOperationTVA, NatureOperationTVAView, NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView>(nameof(ListNatureOperationTypeDossierFaitTVA));
            TypeOperationTVAProperty = new EntityListProperty<NatureOperationTVA, NatureOperationTVAView, TypeOperationTVA, TypeOperationTVAView>(nameof(TypeOperationTVA));
            TypeCodeTVAProperty = new EntityValueProperty<NatureOperationTVA, NatureOperationTVAView, TypeCodeTVA>(nameof(TypeCodeTVA));

            NatureOperationTVAViewInstance.SetDefaultValues += NatureOperationTVAViewInstance_SetDefaultValues;
            NatureOperationTVAViewInstance.Validating += NatureOperationTVAViewInstance_Validating;

            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeProperty.FilterChar = "!?@ ";
            CodeProperty.FilterCharMode = FilterCharMode.Unauthorized;
            CodeProperty.MaxLength = 10;
            LibelleProperty.MaxLength = 50;
        }

        private static void NatureOperationTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NatureOperationTVA, NatureOperationTVAView> e)
        {
            Lanlavik.Data.BusinessResult resultatValidation = NatureOperationTVARules.ControlerNatureOperationTVA(e.EntityView.UpdatingEntity);

            e.BusinessResult.Merge(resultatValidation);
        }

        private static void NatureOperationTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<NatureOperationTVA, NatureOperationTVAView> e)
        {
            e.NewEntity.EstEnvoye = false;
            e.NewEntity.ListNatureOperationTypeDossierFaitTVA = new List<NatureOperationTypeDossierFaitTVA>();
        }

        [DependOn(nameof(IsAdding))]
        public RightType EstCodeModifiable => RightTypeHelper.ReadOnlyToRightType(!IsAdding);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get => GetValue<string>(CodeProperty);
            set => SetValue<string>(CodeProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstConcerneParOptDebit
        {
            get => GetValue<System.Nullable<bool>>(EstConcerneParOptDebitProperty);
            set => SetValue<System.Nullable<bool>>(EstConcerneParOptDebitProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoye
        {
            get => GetValue<System.Nullable<bool>>(EstEnvoyeProperty);
            set => SetValue<System.Nullable<bool>>(EstEnvoyeProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get => GetValue<string>(LibelleProperty);
            set => SetValue<string>(LibelleProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get => GetValue<System.Nullable<int>>(OrdreProperty);
            set => SetValue<System.Nullable<int>>(OrdreProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<NatureOperationTypeDossierFaitTVAView> ListNatureOperationTypeDossierFaitTVA => GetValue<ListView<NatureOperationTypeDossierFaitTVAView>>(ListNatureOperationTypeDossierFaitTVAProperty);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<TypeOperationTVAView> TypeOperationTVA => GetValue<ListView<TypeOperationTVAView>>(TypeOperationTVAProperty);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCodeTVA TypeCodeTVA
        {
            get => GetValue<TypeCodeTVA>(TypeCodeTVAProperty);
            set => SetValue<TypeCodeTVA>(TypeCodeTVAProperty, value);
        }
    }
}
