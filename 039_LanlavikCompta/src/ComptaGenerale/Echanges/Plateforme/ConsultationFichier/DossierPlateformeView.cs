using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class DossierPlateformeView : EntityViewBase<DossierPlateforme>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierPlateforme, DossierPlateformeView> DossierPlateformeViewInstance = new EntityInstanceProperty<DossierPlateforme, DossierPlateformeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Nullable<System.Int32>>("DomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Guid> DossierIdProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Guid>("DossierId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.String> CodeDossierProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.String>("CodeDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, TypeDossier> TypeDossierProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, TypeDossier>("TypeDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Nullable<System.DateTime>> DateCreationProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.Nullable<System.DateTime>>("DateCreation");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.String> CleConfianceProperty = new EntityValueProperty<DossierPlateforme, DossierPlateformeView, System.String>("CleConfiance");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int32> DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeDossier
        {
            get { return GetValue(CodeDossierProperty); }
            set { SetValue(CodeDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDossier TypeDossier
        {
            get { return GetValue(TypeDossierProperty); }
            set { SetValue(TypeDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateCreation
        {
            get { return GetValue(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CleConfiance
        {
            get { return GetValue(CleConfianceProperty); }
            set { SetValue(CleConfianceProperty, value); }
        }
    }
}
#pragma warning restore 1591
