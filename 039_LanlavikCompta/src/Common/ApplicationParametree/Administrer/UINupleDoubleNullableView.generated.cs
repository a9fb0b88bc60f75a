using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class UINupleDoubleNullableView : EntityViewBase<UINupleDoubleNullable>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UINupleDoubleNullable, UINupleDoubleNullableView> UINupleDoubleNullableViewInstance = new EntityInstanceProperty<UINupleDoubleNullable, UINupleDoubleNullableView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UINupleDoubleNullable, UINupleDoubleNullableView, Guid> ValeurIdProperty = new EntityValueProperty<UINupleDoubleNullable, UINupleDoubleNullableView, Guid>("ValeurId");
        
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
        public static readonly EntityValueProperty<UINupleDoubleNullable, UINupleDoubleNullableView, double?> NumericProperty = new EntityValueProperty<UINupleDoubleNullable, UINupleDoubleNullableView, double?>("Numeric");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public double? Numeric
        {
            get
            {
                return GetValue(NumericProperty);
            }
            set
            {
                SetValue(NumericProperty, value);
            }
        }
        
    }
}
