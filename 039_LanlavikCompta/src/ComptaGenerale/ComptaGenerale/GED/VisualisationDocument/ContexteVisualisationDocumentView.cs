using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using System;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocument
{
    public class ContexteVisualisationDocumentView : EntityViewBase<ContexteVisualisationDocument>
    {
        
        static ContexteVisualisationDocumentView() {
            IdDocumentSelectionneProperty = new ViewValueProperty<ContexteVisualisationDocumentView, Nullable<Guid>>(nameof(IdDocumentSelectionne));
            ContexteVisualisationDocumentViewInstance = new EntityInstanceProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView>();
            DomaineIdProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Nullable<int>>(nameof(DomaineId));
            DossierIdProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Guid>(nameof(DossierId));
            PeriodeIdProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Nullable<Guid>>(nameof(PeriodeId));
            EntiteIdProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Guid>(nameof(EntiteId));
            TypeAssociationProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, TypeAssociationDocument>(nameof(TypeAssociation));
            ModuleAppelantProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, GEDModuleAppelant>(nameof(ModuleAppelant));
            CheminProperty = new EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, String>(nameof(Chemin));
            ListeDocumentProperty = new EntityListProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Document, DocumentView>(nameof(ListeDocument));
        }

        public Nullable<Guid> IdDocumentSelectionne
        {
            get
            {
                return this.GetValue(IdDocumentSelectionneProperty);
            }
            set
            {
                this.SetValue(IdDocumentSelectionneProperty, value);
            }
        }

        public static readonly ViewValueProperty<ContexteVisualisationDocumentView, Nullable<Guid>> IdDocumentSelectionneProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView> ContexteVisualisationDocumentViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Nullable<int>> DomaineIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Nullable<Guid>> PeriodeIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Guid> EntiteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, TypeAssociationDocument> TypeAssociationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, GEDModuleAppelant> ModuleAppelantProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, String> CheminProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Document, DocumentView> ListeDocumentProperty;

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
        public System.Guid EntiteId {
            get {
                return this.GetValue(EntiteIdProperty);
            }
            set {
                this.SetValue(EntiteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument TypeAssociation {
            get {
                return this.GetValue(TypeAssociationProperty);
            }
            set {
                this.SetValue(TypeAssociationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.GEDModuleAppelant ModuleAppelant {
            get {
                return this.GetValue(ModuleAppelantProperty);
            }
            set {
                this.SetValue(ModuleAppelantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Chemin {
            get {
                return this.GetValue(CheminProperty);
            }
            set {
                this.SetValue(CheminProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DocumentView> ListeDocument {
            get {
                return this.GetValue(ListeDocumentProperty);
            }
        }
    }
}
