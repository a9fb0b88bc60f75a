namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Vue d'accès aux propriétés de Rubrique Formulaire TVA pour la déclaration TVA
    /// </summary>
    public class RubriqueFormulaireTVAView : EntityViewBase<RubriqueFormulaireTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> RubriqueFormulaireTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, System.Nullable<int>> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView> ListeLigneFormulaireTVAProperty;

        static RubriqueFormulaireTVAView()
        {
            RubriqueFormulaireTVAViewInstance = new EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>();
            CodeProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Code");
            LibelleProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Libelle");
            OrdreProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, System.Nullable<int>>("Ordre");
            ListeLigneFormulaireTVAProperty = new EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView>("ListeLigneFormulaireTVA");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                base.SetValue(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneFormulaireTVAView> ListeLigneFormulaireTVA
        {
            get
            {
                return base.GetValue<ListView<LigneFormulaireTVAView>>(ListeLigneFormulaireTVAProperty);
            }
        }
    }
}
