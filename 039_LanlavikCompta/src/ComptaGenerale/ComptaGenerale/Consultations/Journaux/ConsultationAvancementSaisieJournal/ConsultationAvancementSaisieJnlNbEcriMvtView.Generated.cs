using System;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournal {
    public class ConsultationAvancementSaisieJnlNbEcriMvtView : Lanlavik.Windows.Data.EntityViewBase<ConsultationAvancementSaisieJnlNbEcriMvt> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView> ConsultationAvancementSaisieJnlNbEcriMvtViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView, System.Nullable<int>> NbEcriProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView, System.Nullable<int>> NbMvtProperty;
        static ConsultationAvancementSaisieJnlNbEcriMvtView() {
            ConsultationAvancementSaisieJnlNbEcriMvtViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView>();
            NbEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView, System.Nullable<int>>("NbEcri");
            NbMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbEcriMvt, ConsultationAvancementSaisieJnlNbEcriMvtView, System.Nullable<int>>("NbMvt");
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbEcri {
            get {
                return base.GetValue<System.Nullable<int>>(ConsultationAvancementSaisieJnlNbEcriMvtView.NbEcriProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlNbEcriMvtView.NbEcriProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbMvt {
            get {
                return base.GetValue<System.Nullable<int>>(ConsultationAvancementSaisieJnlNbEcriMvtView.NbMvtProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlNbEcriMvtView.NbMvtProperty, value);
            }
        }
    }
}
