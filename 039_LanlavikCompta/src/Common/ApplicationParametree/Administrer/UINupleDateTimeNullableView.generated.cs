using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class UINupleDateTimeNullableView : EntityViewBase<UINupleDateTimeNullable>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView> UINupleDateTimeNullableViewInstance = new EntityInstanceProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView, Guid> ValeurIdProperty = new EntityValueProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView, Guid>("ValeurId");
		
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
		public static readonly EntityValueProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView, DateTime?> DateProperty = new EntityValueProperty<UINupleDateTimeNullable, UINupleDateTimeNullableView, DateTime?>("Date");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? Date
		{
			get
			{
				return GetValue(DateProperty);
			}
			set
			{
				SetValue(DateProperty, value);
			}
		}
		
	}
}
