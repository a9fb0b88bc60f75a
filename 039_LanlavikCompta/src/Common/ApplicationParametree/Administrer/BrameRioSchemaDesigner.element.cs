/*
 * Describes, for the schema designer, which attributes a computed-field input setting accepts. The
 * element's constructor fills its Attributes collection with one attribute object per setting.
 * Each attribute gets its name through a constructor that first runs the parameterless one. Most
 * attribute types only add a name to their string, bool or orientation base. The data-type
 * attribute also builds its list of allowed values from an enumeration.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using static Lanlavik.Compta.Common.ApplicationParametree.Commun.PamlDescription;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows;
using Lanlavik.Windows.Transformer.Paml.Designer;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ComputedFieldInputSettingElement : TextBaseInputSettingType, IInputSettingElement
    {
        #region Constructors
        /// <summary>
        /// Two names come from WPF TextBox dependency properties, so they match those properties'
        /// names exactly; the other five come from the ComputedField and General name constants.
        /// </summary>
        public ComputedFieldInputSettingElement()
        {
            Attributes.Add(new TextInputSettingPropertyAttribute(System.Windows.Controls.TextBox.TextWrappingProperty.Name));
            Attributes.Add(new TextInputSettingPropertyAttribute(System.Windows.Controls.Primitives.TextBoxBase.AcceptsReturnProperty.Name));
            Attributes.Add(new OverridableAttribute(ComputedField.Overridable));
            Attributes.Add(new OverrideValueAttribute(ComputedField.OverrideValue));
            Attributes.Add(new DataTypeEnumAttribute(ComputedField.DataType));
            Attributes.Add(new ComputedOrientationAttribute(ComputedField.Orientation));
            Attributes.Add(new ComputedFieldFormatAttribute(General.Format));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each read calls GetString again; nothing is cached here.
        /// </summary>
        public string Documentation
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.ComputedFieldInputSettingElementDocumentation"); }
        }
        #endregion
    }


    public class DataTypeEnumAttribute : StringAttribute
    {
		/// <summary>
		/// Each EnumTypeDonnee value is offered as its localized resource string. A value is left
		/// out only when it carries a description attribute whose VisibleInLookup is false.
		/// </summary>
		public DataTypeEnumAttribute()
		{
			// Alimentation de la liste des valeurs autorisées (en filtrant sur l'attribut VisibleInLookup)
			EnumValueDescriptionAttribute descriptionAttribute;
			foreach (EnumTypeDonnee enumValue in Enum.GetValues(typeof(EnumTypeDonnee)))
			{
				if (!EnumHelper.TryGetAttribute(enumValue,
											    out descriptionAttribute) ||
					descriptionAttribute.VisibleInLookup)
				{
					AutorizedValues.Add(EnumHelper.GetResourceString(enumValue));
				}
			}
		}

		/// <summary>
		/// Chaining to this() fills AutorizedValues before the name is set, so a named instance has
		/// the same allowed list as an unnamed one.
		/// </summary>
		public DataTypeEnumAttribute(string name) : this()
        {
            Name = name;
        }
	}


	public class OverrideValueAttribute : StringAttribute
	{
		public OverrideValueAttribute()
		{
	    }

		public OverrideValueAttribute(string name) : this()
		{
			Name = name;
		}
	}


	public class OverridableAttribute : BoolAttribute
	{
		public OverridableAttribute()
		{
	    }

		public OverridableAttribute(string name) : this()
		{
			Name = name;
		}
	}


	public class ComputedOrientationAttribute : LabelOrientationEnumAttribute
	{
		public ComputedOrientationAttribute()
		{
		}

		public ComputedOrientationAttribute(string name) : this()
		{
			Name = name;
		}
	}


	public class TextInputSettingPropertyAttribute : StringAttribute
	{
		#region Constructors
		public TextInputSettingPropertyAttribute()
		{
        }

		public TextInputSettingPropertyAttribute(string name) : this()
		{
			Name = name;
		}
		#endregion
	}

	public class ComputedFieldFormatAttribute : StringAttribute
	{
		#region Constructors
		public ComputedFieldFormatAttribute()
		{
		}

		public ComputedFieldFormatAttribute(string name) : this()
		{
			Name = name;
		}
		#endregion
	}
}
