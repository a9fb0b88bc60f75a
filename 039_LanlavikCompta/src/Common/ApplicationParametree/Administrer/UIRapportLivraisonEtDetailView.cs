namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Progiciel.Data.Treatment;


    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class UIRapportLivraisonEtDetailView : Lanlavik.Windows.Data.EntityViewBase<UIRapportLivraisonEtDetail> {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView> UIRapportLivraisonEtDetailViewInstance = new EntityInstanceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison, Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraisonView> RapportLivraisonProperty = new EntityReferenceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraison, Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraisonView>("RapportLivraison");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Progiciel.Data.Treatment.TreatmentReport, Lanlavik.Compta.Common.ApplicationParametree.Commun.TreatmentReportView> TreatmentReportProperty = new EntityReferenceProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Progiciel.Data.Treatment.TreatmentReport, Lanlavik.Compta.Common.ApplicationParametree.Commun.TreatmentReportView>("TreatmentReport");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersion, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersionView> ListeRapportLivraisonProperty = new EntityListProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersion, Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersionView>("ListeRapportLivraison");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapport, Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapportView> LigneRapportLivraisonProperty = new EntityListProperty<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView, Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapport, Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapportView>("LigneRapportLivraison");
        
        [DependOn("TreatmentReport.TreatmentState")]
        public string IconeAnomalie {
            get {
                switch (TreatmentReport.TreatmentState) {
                    case TreatmentState.InProgress: return "IconeAlerte3";
                    case TreatmentState.Error: return "IconeAlerte2";
                    default: return "IconeAlerte1";
                }
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.RapportLivraisonView RapportLivraison {
            get {
                return base.GetValue(RapportLivraisonProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.TreatmentReportView TreatmentReport {
            get {
                return base.GetValue(TreatmentReportProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRapportLivraisonVersionView> ListeRapportLivraison {
            get {
                return base.GetValue(ListeRapportLivraisonProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.Common.ApplicationParametree.Commun.LigneDeRapportView> LigneRapportLivraison {
            get {
                return base.GetValue(LigneRapportLivraisonProperty);
            }
        }
    }
}
