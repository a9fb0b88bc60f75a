using System;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournal {
    public class ConsultationAvancementSaisieJnlNbMvtUiView : Lanlavik.Windows.Data.EntityViewBase<ConsultationAvancementSaisieJnlNbMvtUi> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView> ConsultationAvancementSaisieJnlNbMvtUiViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, string> LibelleEnTeteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, System.Nullable<int>> NbEcriProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, System.Nullable<int>> NbMvtProperty;
        static ConsultationAvancementSaisieJnlNbMvtUiView() {
            ConsultationAvancementSaisieJnlNbMvtUiViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView>();
            LibelleEnTeteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, string>("LibelleEnTete");
            NbEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, System.Nullable<int>>("NbEcri");
            NbMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView, System.Nullable<int>>("NbMvt");
        }
        
        public string NombreMouvement {
            get {
                int MouvementsPeriode = 0;
                if (NbMvt.HasValue &&!object.Equals(NbMvt, 0))
                {
                    MouvementsPeriode = NbMvt.Value;
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.NbMouvements", MouvementsPeriode);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEnTete {
            get {
                return base.GetValue<string>(ConsultationAvancementSaisieJnlNbMvtUiView.LibelleEnTeteProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlNbMvtUiView.LibelleEnTeteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbEcri {
            get {
                return base.GetValue<System.Nullable<int>>(ConsultationAvancementSaisieJnlNbMvtUiView.NbEcriProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlNbMvtUiView.NbEcriProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbMvt {
            get {
                return base.GetValue<System.Nullable<int>>(ConsultationAvancementSaisieJnlNbMvtUiView.NbMvtProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlNbMvtUiView.NbMvtProperty, value);
            }
        }
    }
}
