/*
 * Abstract base for value parameters: after Id and Description, it adds Path, an enum Type,
 * DefaultLabel and an integer MaxLength.
 */
using System;

namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Inside this namespace, the name ValueType resolves to this class, not System.ValueType.
    /// </summary>
    public abstract class ValueType : ParamBaseType
    {
        #region CTOR

        public ValueType()
        {
            Attributes.Add(new StringAttribute("Path") { ParentElementName = "ValueType" });
            Attributes.Add(new ValueTypeEnumAttribute("Type") { ParentElementName = "ValueType" });
            Attributes.Add(new StringAttribute("DefaultLabel") { ParentElementName = "ValueType" });
            Attributes.Add(new IntAttribute("MaxLength") { ParentElementName = "ValueType" });
        }
        #endregion
    }
}
