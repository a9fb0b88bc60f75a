using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ViserCptMulti
{
	public class VisaCptMultiView : EntityViewBase<VisaCptMulti>
	{
		#region Constructeur statique

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VisaCptMulti, VisaCptMultiView> VisaCptMultiViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VisaCptMulti, VisaCptMultiView, Enumerations.TypeActionVisaCptMulti> TypeActionVisaCptMultiProperty;

		static VisaCptMultiView()
		{
			VisaCptMultiViewInstance = new EntityInstanceProperty<VisaCptMulti, VisaCptMultiView>();
			TypeActionVisaCptMultiProperty = new EntityValueProperty<VisaCptMulti, VisaCptMultiView, Enumerations.TypeActionVisaCptMulti>("TypeActionVisaCptMulti");
		}

		#endregion

		#region Propriétés

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Enumerations.TypeActionVisaCptMulti TypeActionVisaCptMulti
		{
			get
			{
				return GetValue(TypeActionVisaCptMultiProperty);
			}

			set
			{
				SetValue(TypeActionVisaCptMultiProperty, value);
			}
		}
		#endregion
	}
}
