using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
{ 
	public class DeclTvaCptBancaireView : Lanlavik.Windows.Data.EntityViewBase<DeclTvaCptBancaire>
	{
		public DeclTvaCptBancaireView() : base ()
		{
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView> DeclTvaCptBancaireViewInstance = new EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid> CompteBancaireIdProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid>("CompteBancaireId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Nullable<decimal>> PrcProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Nullable<decimal>>("Prc");

		#region Properties
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CompteBancaireId
		{
			get
			{
				return base.GetValue<System.Guid>(CompteBancaireIdProperty);
			}
			set
			{
				base.SetValue<System.Guid>(CompteBancaireIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> Prc
		{
			get
			{
				return base.GetValue<System.Nullable<decimal>>(PrcProperty);
			}
			set
			{
				base.SetValue<System.Nullable<decimal>>(PrcProperty, value);
			}
		}
		#endregion
	}
}
