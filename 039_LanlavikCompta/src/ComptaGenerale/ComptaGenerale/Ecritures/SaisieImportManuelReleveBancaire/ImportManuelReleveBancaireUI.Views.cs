namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaire
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public partial class ImportManuelReleveBancaireUIView : EntityViewBase<ImportManuelReleveBancaireUI>
    {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView> ImportManuelReleveBancaireUIViewInstance = new EntityInstanceProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView, System.String> FichierProperty = new EntityValueProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView, System.String>("Fichier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.TypeFormatReleveBancaire> FormatReleveBancaireProperty = new EntityValueProperty<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.TypeFormatReleveBancaire>("FormatReleveBancaire");

        public ImportManuelReleveBancaireUIView()
        {
            ImportManuelReleveBancaireUIViewInstance.Validating += ImportManuelReleveBancaireUIViewInstance_Validating;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Fichier
        {
            get => base.GetValue<System.String>(FichierProperty);
            set => base.SetValue<System.String>(FichierProperty, value);
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.TypeFormatReleveBancaire FormatReleveBancaire
        {
            get => base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.TypeFormatReleveBancaire>(FormatReleveBancaireProperty);
            set => base.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.TypeFormatReleveBancaire>(FormatReleveBancaireProperty, value);
        }
    }
}
