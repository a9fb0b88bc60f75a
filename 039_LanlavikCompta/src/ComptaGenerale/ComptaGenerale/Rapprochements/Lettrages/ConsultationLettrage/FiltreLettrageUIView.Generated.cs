using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
// User enitity namespaces
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
	public partial class FiltreLettrageUIView : EntityViewBase<FiltreLettrageUI>
	{

        #region Public Fields
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView> FiltreLettrageUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, System.Nullable<System.Boolean>> EstRechercheAnomaliesDemandeeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, System.Nullable<System.Boolean>>("EstRechercheAnomaliesDemandee");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrage, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageView> FiltreLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrage, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageView>("FiltreLettrage");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, System.Guid> KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView, System.Guid>("Key");
        #endregion


        #region Constructors

        static FiltreLettrageUIView() { FiltreLettrageUIViewInstance.Initialized += FiltreLettrageUIViewInstance_Initialized; }        
        #endregion


        #region Public Properties
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.Boolean> EstRechercheAnomaliesDemandee
        {
            get { return this.GetValue(EstRechercheAnomaliesDemandeeProperty); }
            set { this.SetValue(EstRechercheAnomaliesDemandeeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageView FiltreLettrage
        {
            get { return this.GetValue(FiltreLettrageProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid Key
        {
            get { return this.GetValue(KeyProperty); }
            set { this.SetValue(KeyProperty, value); }
        }
        #endregion

		
        #region Private Methods
        
        private static void FiltreLettrageUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.FiltreLettrageUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.FiltreLettrageUIView> e)
        {
            // BUG04257545 - Initialisation du panneau filtre déplié.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            e.EntityView.EstFiltreDeplie = true;
        }
        #endregion
    }
}
