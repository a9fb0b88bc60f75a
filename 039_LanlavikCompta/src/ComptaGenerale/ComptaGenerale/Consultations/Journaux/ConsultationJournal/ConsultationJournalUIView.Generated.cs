using System;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournal {
    public class ConsultationJournalUIView : Lanlavik.Windows.Data.EntityViewBase<ConsultationJournalUI> {
        
        /// <summary> Describes the Droit Modification P  view value </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ConsultationJournalUI>.ViewValueProperty<ConsultationJournalUIView, Lanlavik.Rights.RightType> DroitModificationPProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationJournalUI, ConsultationJournalUIView> ConsultationJournalUIViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationJournalUI, ConsultationJournalUIView, System.Guid> KeyProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ConsultationJournalUI, ConsultationJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.LigneConsultationMvtUIView> ListeMvtProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationJournalUI, ConsultationJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.ParamVisuelConsultationMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.ParamVisuelConsultationMvtUIView> ParamAffichageProperty;
        static ConsultationJournalUIView() {
            DroitModificationPProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ConsultationJournalUI>.ViewValueProperty<ConsultationJournalUIView, Lanlavik.Rights.RightType>("DroitModificationP");
            ConsultationJournalUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationJournalUI, ConsultationJournalUIView>();
            KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationJournalUI, ConsultationJournalUIView, System.Guid>("Key");
            ListeMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ConsultationJournalUI, ConsultationJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.LigneConsultationMvtUIView>("ListeMvt");
            ParamAffichageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationJournalUI, ConsultationJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.ParamVisuelConsultationMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.ParamVisuelConsultationMvtUIView>("ParamAffichage");
        }
        
        public Lanlavik.Rights.RightType DroitModificationP {
            get {
                return base.GetValue<Lanlavik.Rights.RightType>(ConsultationJournalUIView.DroitModificationPProperty);
            }
            set {
                base.SetValue(ConsultationJournalUIView.DroitModificationPProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key {
            get {
                return base.GetValue<System.Guid>(ConsultationJournalUIView.KeyProperty);
            }
            set {
                base.SetValue(ConsultationJournalUIView.KeyProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.LigneConsultationMvtUIView> ListeMvt {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.LigneConsultationMvtUIView>>(ConsultationJournalUIView.ListeMvtProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.ParamVisuelConsultationMvtUIView ParamAffichage {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.ParamVisuelConsultationMvtUIView>(ConsultationJournalUIView.ParamAffichageProperty);
            }
        }
    }
}
