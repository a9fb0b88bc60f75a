using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFEC
{
    public partial class ExportFichierFECUIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public static readonly EntityInstanceProperty<ExportFichierFECUI, ExportFichierFECUIView> ExportFichierFECUIViewInstance = new EntityInstanceProperty<ExportFichierFECUI,ExportFichierFECUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Nullable<DateTime>> DtDebutProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Nullable<DateTime>>("DtDebut");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public Nullable<DateTime> DtDebut
        {
            get
            {
                return GetValue<Nullable<DateTime>>(DtDebutProperty);
            }
            set
            {
                SetValue<Nullable<DateTime>>(DtDebutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Nullable<DateTime>> DtFinProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Nullable<DateTime>>("DtFin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public Nullable<DateTime> DtFin
        {
            get
            {
                return GetValue<Nullable<DateTime>>(DtFinProperty);
            }
            set
            {
                SetValue<Nullable<DateTime>>(DtFinProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, string> RepertoireProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, string>("Repertoire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public string Repertoire
        {
            get
            {
                return GetValue<string>(RepertoireProperty);
            }
            set
            {
                SetValue<string>(RepertoireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Guid> DossierIdProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.28.2.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue<Guid>(DossierIdProperty);
            }
            set
            {
                SetValue<Guid>(DossierIdProperty, value);
            }
        }
    }
}
