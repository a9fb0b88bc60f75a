namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	using Lanlavik.ComponentModel;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	public class ClotureStocksUIView : EntityViewBase<ClotureStocksUI>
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
		///     Obtient ou définit <see cref="P:EstRecopieParamStocks" />
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstRecopieParamStocks
		{
			get
			{
				return this.GetValue(EstRecopieParamStocksProperty);
			}
			set
			{
				this.SetValue(EstRecopieParamStocksProperty, value);
			}
		}
		#endregion
		#region InstanceProperty
		    
		/// <summary>
		///     Instance propriété property
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ClotureStocksUI, ClotureStocksUIView> ClotureStocksUIViewInstance;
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
		public static readonly EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Guid> DossierIdProperty;
		/// <summary>
		///     Value property description de la propriété "ExerciceId"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Guid"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Guid> ExerciceIdProperty;
		/// <summary>
		///     Value property description de la propriété "EstRecopieParamStocks"
		///     <para />
		///     Type cible : <see cref="T:System.Nullable`1"/>
		///     <para />
		///     Type d'origine : <see cref="T:System.Nullable`1"/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Nullable<bool>> EstRecopieParamStocksProperty;
		#endregion
		#region Constructors
		
		static ClotureStocksUIView()
		{
			#region Field initializations
			ClotureStocksUIViewInstance = new EntityInstanceProperty<ClotureStocksUI, ClotureStocksUIView>();
			DossierIdProperty = new EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Guid>("DossierId");
			ExerciceIdProperty = new EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Guid>("ExerciceId");
			EstRecopieParamStocksProperty = new EntityValueProperty<ClotureStocksUI, ClotureStocksUIView, global::System.Nullable<bool>>("EstRecopieParamStocks");
			#endregion
		}
		#endregion
	}
}
