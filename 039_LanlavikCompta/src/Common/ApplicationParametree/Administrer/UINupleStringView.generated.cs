using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class UINupleStringView : EntityViewBase<UINupleString>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UINupleString, UINupleStringView> UINupleStringViewInstance = new EntityInstanceProperty<UINupleString, UINupleStringView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UINupleString, UINupleStringView, Guid> ValeurIdProperty = new EntityValueProperty<UINupleString, UINupleStringView, Guid>("ValeurId");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ValeurId
		{
			get
			{
				return GetValue(ValeurIdProperty);
			}
			set
			{
				SetValue(ValeurIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UINupleString, UINupleStringView, string> ChaineProperty = new EntityValueProperty<UINupleString, UINupleStringView, string>("Chaine");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Chaine
		{
			get
			{
				return GetValue(ChaineProperty);
			}
			set
			{
				SetValue(ChaineProperty, value);
			}
		}
		
	}
}
