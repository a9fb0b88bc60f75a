using System.CodeDom.Compiler;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class EntrepriseDescriptionInfosSocialesView:EntityViewBase<EntrepriseDescriptionInfosSociales>
	{
		#region Property descriptions 

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> EntrepriseDescriptionInfosSocialesViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosSociales,EntrepriseDescriptionInfosSocialesView,bool?> EstTenuSurIsapayeProperty = new EntityValueProperty<EntrepriseDescriptionInfosSociales,EntrepriseDescriptionInfosSocialesView,bool?>("EstTenuSurIsapaye");
		#endregion
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstTenuSurIsapaye
		{
			get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstTenuSurIsapayeProperty); } 
			set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstTenuSurIsapayeProperty, value); }
		}
		
		public EntrepriseDescriptionInfosSocialesView()
		{
		}
	}
}
