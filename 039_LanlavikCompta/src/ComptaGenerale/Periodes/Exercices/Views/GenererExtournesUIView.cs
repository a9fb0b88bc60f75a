namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System.Collections.Generic;
	using System.Linq;

	public class GenererExtournesUIView : EntityViewBase<GenererExtournesUI>
	{
	
		#region Read/Write properties
		
		/// <summary>
		///     Obtient ou définit <see cref="P:DossierId" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:ExerciceId" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid ExerciceId
		{
			get
			{
				return this.GetValue(ExerciceIdProperty);
			}
			set
			{
				this.SetValue(ExerciceIdProperty, value);
			}
		}
		
		/// <summary>
		///     Obtient ou définit <see cref="P:ListeParametresJournauxUI" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView> ListeParametresJournauxUI
		{
			get
			{
				return this.GetValue(ListeParametresJournauxUIProperty);
			}
		}
		#endregion
	
		#region InstanceProperty
		    
		/// <summary>
		///     Instance propriété property
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<GenererExtournesUI, GenererExtournesUIView> GenererExtournesUIViewInstance;
		#endregion
		#region ValueProperty
		/// <summary>
		///     Value property description de la propriété "DossierId"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Guid"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<GenererExtournesUI, GenererExtournesUIView, global::System.Guid> DossierIdProperty;
		/// <summary>
		///     Value property description de la propriété "ExerciceId"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Guid"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<GenererExtournesUI, GenererExtournesUIView, global::System.Guid> ExerciceIdProperty;
		/// <summary>
		///     Value property description de la propriété "ListeParametresJournauxUI"
		///     <para />
		///     Type cible : <see cref="T:Lanlavik.Windows.Data.ListView`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:Lanlavik.Windows.Data.EntityList`1"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<GenererExtournesUI, GenererExtournesUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView> ListeParametresJournauxUIProperty;
		#endregion
		#region Constructors
		
		public GenererExtournesUIView()
		{
		}
		
		static GenererExtournesUIView()
		{
			#region Field initializations
			GenererExtournesUIViewInstance = new EntityInstanceProperty<GenererExtournesUI, GenererExtournesUIView>();
			DossierIdProperty = new EntityValueProperty<GenererExtournesUI, GenererExtournesUIView, global::System.Guid>("DossierId");
			ExerciceIdProperty = new EntityValueProperty<GenererExtournesUI, GenererExtournesUIView, global::System.Guid>("ExerciceId");
			ListeParametresJournauxUIProperty = new EntityListProperty<GenererExtournesUI, GenererExtournesUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views.ParamJournalUIView>("ListeParametresJournauxUI");
			#endregion
			GenererExtournesUIViewInstance.Initialized += GenererExtournesUIViewInstance_Initialized;
			GenererExtournesUIViewInstance.Validating += GenererExtournesUIViewInstance_Validating;
		}
		#region Event handlers
		private static void GenererExtournesUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.GenererExtournesUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.GenererExtournesUIView> e)
		{
		}
		
		private static void GenererExtournesUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.GenererExtournesUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views.GenererExtournesUIView> e)
		{
			// la recherche de proposition uniquement sur l'initialisation
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}
			
			var resultatParametrageJournal = ServiceProviderHelper<IJournalService>.Instance.ChargerParametrageJournal(e.EntityView.DossierId, e.EntityView.ExerciceId);

			if (e.EntityView.CheckBusinessResult(resultatParametrageJournal) && resultatParametrageJournal.Value != null)
			{
				e.EntityView.Entity.ListeParametresJournauxUI = JournalUIRules.ChargerListeFiltreeParamJournalUI(resultatParametrageJournal.Value, new List<TypeJournal> { TypeJournal.OD, TypeJournal.AN});
				e.EntityView.SelectionnerJournaux();
			}
		}
		#endregion
		#endregion
		#region Methods
		
		private void SelectionnerJournaux()
		{
			if (!ListeParametresJournauxUI.IsNullOrEmpty())
			{
				foreach (ParamJournalUIView jnl in ListeParametresJournauxUI)
				{
					jnl.IsSelected = true;
				}
			}
		}
		
		public List<string> DonnerListeJnlSelectionne()
		{
			return ListeParametresJournauxUI.SelectedItems.Select(jnl => jnl.Code).ToList();
		}
		#endregion
	}
}
