using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocument
{
    public class DocumentView : EntityViewBase<Document>
    {
        
        static DocumentView() {
            DocumentViewInstance = new EntityInstanceProperty<Document, DocumentView>();
            DomaineIdProperty = new EntityValueProperty<Document, DocumentView, Nullable<int>>(nameof(DomaineId));
            DossierIdProperty = new EntityValueProperty<Document, DocumentView, Guid>(nameof(DossierId));
            PeriodeIdProperty = new EntityValueProperty<Document, DocumentView, Nullable<Guid>>(nameof(PeriodeId));
            TypeEmplacementProperty = new EntityValueProperty<Document, DocumentView, Nullable<EnumTypeEmplacement>>(nameof(TypeEmplacement));
            DtModifProperty = new EntityValueProperty<Document, DocumentView, Nullable<DateTime>>(nameof(DtModif));
            NomFichierProperty = new EntityValueProperty<Document, DocumentView, String>(nameof(NomFichier));
            DateEnvoiPrestataireProperty = new EntityValueProperty<Document, DocumentView, Nullable<DateTime>>(nameof(DateEnvoiPrestataire));
            ModeStockageProperty = new EntityValueProperty<Document, DocumentView, EnumModeStockageFichier>(nameof(ModeStockage));
            IdProperty = new EntityValueProperty<Document, DocumentView, Guid>(nameof(Id));
            ReferenceIdProperty = new EntityValueProperty<Document, DocumentView, String>(nameof(ReferenceId));
            UrlProperty = new EntityValueProperty<Document, DocumentView, String>(nameof(Url));
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Document, DocumentView> DocumentViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Nullable<int>> DomaineIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Guid> DossierIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Nullable<Guid>> PeriodeIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Nullable<EnumTypeEmplacement>> TypeEmplacementProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Nullable<DateTime>> DtModifProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, String> NomFichierProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Nullable<DateTime>> DateEnvoiPrestataireProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, EnumModeStockageFichier> ModeStockageProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, Guid> IdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, String> ReferenceIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Document, DocumentView, String> UrlProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId {
            get {
                return this.GetValue(DomaineIdProperty);
            }
            set {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return this.GetValue(DossierIdProperty);
            }
            set {
                this.SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeId {
            get {
                return this.GetValue(PeriodeIdProperty);
            }
            set {
                this.SetValue(PeriodeIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement> TypeEmplacement {
            get {
                return this.GetValue(TypeEmplacementProperty);
            }
            set {
                this.SetValue(TypeEmplacementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtModif {
            get {
                return this.GetValue(DtModifProperty);
            }
            set {
                this.SetValue(DtModifProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichier {
            get {
                return this.GetValue(NomFichierProperty);
            }
            set {
                this.SetValue(NomFichierProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateEnvoiPrestataire {
            get {
                return this.GetValue(DateEnvoiPrestataireProperty);
            }
            set {
                this.SetValue(DateEnvoiPrestataireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier ModeStockage {
            get {
                return this.GetValue(ModeStockageProperty);
            }
            set {
                this.SetValue(ModeStockageProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ReferenceId {
            get {
                return this.GetValue(ReferenceIdProperty);
            }
            set {
                this.SetValue(ReferenceIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Url {
            get {
                return this.GetValue(UrlProperty);
            }
            set {
                this.SetValue(UrlProperty, value);
            }
        }
    }
}
