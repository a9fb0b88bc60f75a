using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Data;
using Lanlavik.Data;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description of View UIRapportLivraisonVersionView.
    /// </summary>
    public class UIRapportLivraisonVersionView : EntityViewBase<UIRapportLivraisonVersion>
    {
        #region ViewProperties
        #endregion

        #region Fields


        #endregion

        #region Constructor
        #region Populate

        #endregion

        #region Initialize

        #endregion

        #endregion //Constructor

        #region Methodes pour la lecture

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityInstanceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView> UIRapportLivraisonVersionViewInstance = new EntityInstanceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView>();
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, RapportLivraison, RapportLivraisonView> RapportLivraisonProperty = new EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, RapportLivraison, RapportLivraisonView>("RapportLivraison");
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, VersionParametrage, VersionParametrageView> DefinitionVersionProperty = new EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, VersionParametrage, VersionParametrageView>("DefinitionVersion");
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, TreatmentReport, TreatmentReportView> TreatmentReportProperty = new EntityReferenceProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, TreatmentReport, TreatmentReportView>("TreatmentReport");
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityListProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, LigneDeRapport, LigneDeRapportView> LigneRapportLivraisonProperty = new EntityListProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, LigneDeRapport, LigneDeRapportView>("LigneRapportLivraison");
		
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityListProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, VersionElement, VersionElementView> ListeContenuVersionProperty = new EntityListProperty<UIRapportLivraisonVersion, UIRapportLivraisonVersionView, VersionElement, VersionElementView>("ListeContenuVersion");

        [DependOn("TreatmentReport.TreatmentState")]
        public string IconeAnomalie
        {
            get
            {
                switch (this.TreatmentReport.TreatmentState)
                {
                    case TreatmentState.Warning:
                        return "IconeAlerte3";
                    case TreatmentState.Error:
                        return "IconeAlerte2";
                    default:
                        return "IconeAlerte1";
                }
            }
        }

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public RapportLivraisonView RapportLivraison
		{
		    get { return GetValue(RapportLivraisonProperty); }
            
		}

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public VersionParametrageView DefinitionVersion
		{
		    get { return GetValue(DefinitionVersionProperty); }
            
		}

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public TreatmentReportView TreatmentReport
		{
		    get { return GetValue(TreatmentReportProperty); }
            
		}

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public ListView<LigneDeRapportView> LigneRapportLivraison
		{
		    get { return GetValue(LigneRapportLivraisonProperty); }
            
		}
		

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public ListView<VersionElementView> ListeContenuVersion
		{
		    get { return GetValue(ListeContenuVersionProperty); }
            
		}

        #endregion //Methodes pour la lecture
    }
}
