using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    public class InformationDossierWTView : InformationDossierBaseView<InformationDossierWT>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InformationDossierWT, InformationDossierWTView> InformationDossierWTViewInstance
        = new EntityInstanceProperty<InformationDossierWT, InformationDossierWTView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, System.DateTime?> DateEnvoiProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, System.DateTime?>("DateEnvoi");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, string> DestinataireProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, string>("Destinataire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, string> EnvoyeurProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, string>("Envoyeur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, int?> FileSizeProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, int?>("FileSize");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, string> NomPosteProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, string>("NomPoste");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InformationDossierWT, InformationDossierWTView, long?> NrProperty = new EntityValueProperty<InformationDossierWT, InformationDossierWTView, long?>("Nr");

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateEnvoi
        {
            get { return this.GetValue(DateEnvoiProperty); }
            set { this.SetValue(DateEnvoiProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Destinataire
        {
            get { return this.GetValue(DestinataireProperty); }
            set { this.SetValue(DestinataireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Envoyeur
        {
            get { return this.GetValue(EnvoyeurProperty); }
            set { this.SetValue(EnvoyeurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? FileSize
        {
            get { return this.GetValue(FileSizeProperty); }
            set { this.SetValue(FileSizeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomPoste
        {
            get { return this.GetValue(NomPosteProperty); }
            set { this.SetValue(NomPosteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public long? Nr
        {
            get { return this.GetValue(NrProperty); }
            set { this.SetValue(NrProperty, value); }
        }
        #endregion
    }
}
