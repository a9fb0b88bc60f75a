using System;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournal {
    public class ConsultationAvancementSaisieJnlUIView : Lanlavik.Windows.Data.EntityViewBase<ConsultationAvancementSaisieJnlUI> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView> ConsultationAvancementSaisieJnlUIViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, string> CodeJnlProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, System.Nullable<System.DateTime>> DateDerniereEcriProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, string> LibJnlProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView> MoisProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView> TotalExoProperty;
        static ConsultationAvancementSaisieJnlUIView() {
            ConsultationAvancementSaisieJnlUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView>();
            CodeJnlProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, string>("CodeJnl");
            DateDerniereEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, System.Nullable<System.DateTime>>("DateDerniereEcri");
            LibJnlProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, string>("LibJnl");
            MoisProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView>("Mois");
            TotalExoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationAvancementSaisieJnlUI, ConsultationAvancementSaisieJnlUIView, ConsultationAvancementSaisieJnlNbMvtUi, ConsultationAvancementSaisieJnlNbMvtUiView>("TotalExo");
        }
        
        public System.Nullable<System.DateTime> DateDerniereEcritureValeur {
            get {
                if (object.Equals(DateDerniereEcri, DateTime.MinValue))
                {
                    return default(DateTime?);
                }

                return DateDerniereEcri;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJnl {
            get {
                return base.GetValue<string>(ConsultationAvancementSaisieJnlUIView.CodeJnlProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlUIView.CodeJnlProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDerniereEcri {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(ConsultationAvancementSaisieJnlUIView.DateDerniereEcriProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlUIView.DateDerniereEcriProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibJnl {
            get {
                return base.GetValue<string>(ConsultationAvancementSaisieJnlUIView.LibJnlProperty);
            }
            set {
                base.SetValue(ConsultationAvancementSaisieJnlUIView.LibJnlProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ConsultationAvancementSaisieJnlNbMvtUiView> Mois {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<ConsultationAvancementSaisieJnlNbMvtUiView>>(ConsultationAvancementSaisieJnlUIView.MoisProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ConsultationAvancementSaisieJnlNbMvtUiView TotalExo {
            get {
                return base.GetValue<ConsultationAvancementSaisieJnlNbMvtUiView>(ConsultationAvancementSaisieJnlUIView.TotalExoProperty);
            }
        }
    }
}
