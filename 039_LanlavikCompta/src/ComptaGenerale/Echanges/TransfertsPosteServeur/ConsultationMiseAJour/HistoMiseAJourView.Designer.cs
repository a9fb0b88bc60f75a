namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour
{
	public class HistoMiseAJourView : global::Lanlavik.Windows.Data.EntityViewBase<HistoMiseAJour>
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView> HistoMiseAJourViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView>();

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string> IdMiseAJourProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string>("IdMiseAJour");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<global::System.DateTime>> DateTransfertProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<global::System.DateTime>>("DateTransfert");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string> NomPosteOrigineProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string>("NomPosteOrigine");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string> NomPosteDestProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, string>("NomPosteDest");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<bool>> EstTermineeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<bool>>("EstTerminee");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<bool>> EstTransfertSuppressionProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.HistoMiseAJourView, global::System.Nullable<bool>>("EstTransfertSuppression");


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string IdMiseAJour
		{
			get
			{
				return this.GetValue<string>(IdMiseAJourProperty);
			}
			set
			{
				this.SetValue<string>(IdMiseAJourProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.DateTime> DateTransfert
		{
			get
			{
				return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateTransfertProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<global::System.DateTime>>(DateTransfertProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomPosteOrigine
		{
			get
			{
				return this.GetValue<string>(NomPosteOrigineProperty);
			}
			set
			{
				this.SetValue<string>(NomPosteOrigineProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomPosteDest
		{
			get
			{
				return this.GetValue<string>(NomPosteDestProperty);
			}
			set
			{
				this.SetValue<string>(NomPosteDestProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstTerminee
		{
			get
			{
				return this.GetValue<global::System.Nullable<bool>>(EstTermineeProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<bool>>(EstTermineeProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstTransfertSuppression
		{
			get
			{
				return this.GetValue<global::System.Nullable<bool>>(EstTransfertSuppressionProperty);
			}
			set
			{
				this.SetValue<global::System.Nullable<bool>>(EstTransfertSuppressionProperty, value);
			}
		}
	}
}
