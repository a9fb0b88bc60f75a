#region Utilisations

using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	public class ParametrageTVAUIView : EntityViewBase<ParametrageTVAUI>
	{
		#region Membres statiques

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public static readonly EntityInstanceProperty<ParametrageTVAUI, ParametrageTVAUIView> ParametrageTVAUIViewInstance		= new EntityInstanceProperty<ParametrageTVAUI, ParametrageTVAUIView>();

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public static readonly EntityReferenceProperty<ParametrageTVAUI, ParametrageTVAUIView, CodeTVAUI, CodeTVAUIView> CodeTVAProperty = new EntityReferenceProperty<ParametrageTVAUI, ParametrageTVAUIView, CodeTVAUI, CodeTVAUIView>("CodeTVA");

		#endregion Membres statiques

		#region Propriétés publiques

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public CodeTVAUIView CodeTVA
		{
			get
			{
				return this.GetValue(CodeTVAProperty);
			}
		}

		#endregion Propriétés publiques
	}
}
