using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{ 
	public class ImpressionDeclarationTVAUIView : Lanlavik.Windows.Data.EntityViewBase<ImpressionDeclarationTVAUI>
	{
		public ImpressionDeclarationTVAUIView() : base ()
		{
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ImpressionDeclarationTVAUI, ImpressionDeclarationTVAUIView> ImpressionDeclarationTVAUIViewInstance = new EntityInstanceProperty<ImpressionDeclarationTVAUI, ImpressionDeclarationTVAUIView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ImpressionDeclarationTVAUI, ImpressionDeclarationTVAUIView, DeclarationTVA, DeclarationTVAView> DeclarationTVAProperty = new EntityReferenceProperty<ImpressionDeclarationTVAUI, ImpressionDeclarationTVAUIView, DeclarationTVA, DeclarationTVAView>("DeclarationTVA");

		#region Properties
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DeclarationTVAView DeclarationTVA
		{
			get
			{
				return base.GetValue<DeclarationTVAView>(DeclarationTVAProperty);
			}
		}
		#endregion
	}
}
