namespace Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles
{
	/// <exclude />
	public  class CriteresEditionSelectionIntervallesComptesView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes> 
	{
		#region Metadata

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView> CriteresEditionSelectionIntervallesComptesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView>();

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView> IntervallesDetailProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView>("IntervallesDetail");


		static CriteresEditionSelectionIntervallesComptesView()
		{
			CriteresEditionSelectionIntervallesComptesViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView>>(CriteresEditionSelectionIntervallesComptesViewInstance_Validating);
		}

		private static void CriteresEditionSelectionIntervallesComptesViewInstance_Validating(object sender,Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes,CriteresEditionSelectionIntervallesComptesView> e)
		{
			if(e.EntityView.IntervallesDetail != null)
			{
				System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalles = e.EntityView.UpdatingEntity.IntervallesDetail;
				bool listeIntervallesVides = listeIntervalles.Count == 0;
				if(!listeIntervallesVides && listeIntervalles.Count == 1)
				{
					Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail intervalle = listeIntervalles[0];
					listeIntervallesVides = string.IsNullOrWhiteSpace(intervalle.CompteDebut) && string.IsNullOrWhiteSpace(intervalle.CompteFin);
				}
				if(listeIntervallesVides)
				{
					e.EntityView.ClearBusinessResult();
					Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes criteresSelectionIntervallesCpt = e.EntityView.Entity;
					e.EntityView.CheckBusinessError(()=>criteresSelectionIntervallesCpt.IntervallesDetail,Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire,"ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionIntervallesComptesUIControl.ErreurAucunIntervalle");
				}
			} 
		}

		#endregion

		#region Public instance properties

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.IntervalleDetailView> IntervallesDetail { get { return base.GetValue(IntervallesDetailProperty); } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the CriteresEditionSelectionIntervallesComptesView class.
		/// </summary>
		public CriteresEditionSelectionIntervallesComptesView()
			: base()
		{
		}

		#endregion
	}
}
