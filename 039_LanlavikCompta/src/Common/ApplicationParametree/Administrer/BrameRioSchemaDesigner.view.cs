/*
 * Supplies designer views for the computed-field element and its attributes, each giving the help
 * text shown for it. Some views read a fixed resource string through a Documentation property.
 * Others override DocumentationResourceId, so the key is built from a prefix and, in two cases,
 * the view's Name.
 */
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Help id is built from the element name, e.g. Name "ComputedField" gives
    /// "ApplicationParametree.Administrer.BrameRioSchema.ComputedFieldAttributeDocumentation".
    /// </summary>
    public class ComputedFieldInputSettingElementView<TElement> : TextBaseInputSettingTypeView<TElement>
	where TElement : ComputedFieldInputSettingElement
    {
        #region Properties

        public override string DocumentationResourceId
        {
            get { return "ApplicationParametree.Administrer.BrameRioSchema." + Name + "AttributeDocumentation"; }
        }
        #endregion
    }

	public class DataTypeEnumAttributeView : StringAttributeView
	{
		/// <summary>
		/// Unlike the views below that override DocumentationResourceId, this one reads its
		/// resource directly on each access.
		/// </summary>
		public string Documentation
		{
			get { return Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.DataTypeEnumAttributeDocumentation"); }
		}
	}

	public class IsOverridableAttributeView : BoolAttributeView
	{
		public string Documentation
		{
			get { return Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.IsOverridableAttributeDocumentation"); }
		}
	}

	public class OverrideValueAttributeView : StringAttributeView
	{
		public string Documentation
		{
			get { return Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.OverrideValueAttributeDocumentation"); }
		}
	}
	public class ComputedFieldStringFromFrameworkView : StringAttributeView
	{
		/// <summary>
		/// With Name "TextWrapping", the key becomes
		/// "PamlSchema.Element_TextInputSetting_Attribute_TextWrapping_Name_Documentation", so the
		/// help follows the name given to the attribute.
		/// </summary>
		public override string DocumentationResourceId
		{
			get { return "PamlSchema.Element_TextInputSetting_Attribute_" + Name + "_Name_Documentation"; }
		}
	}

	public class ComputedOrientationAttributeView : StringAttributeView
	{
		/// <summary>
		/// Returns one fixed id whatever the Name, so the orientation attribute shows the same help
		/// as the label-orientation enumeration.
		/// </summary>
		public override string DocumentationResourceId
		{
			get { return "PamlSchema.Element_LabelOrientationEnum_Documentation"; }
		}
	}

	public class ComputedFieldFormatAttributeView : StringAttributeView
	{
		public string Documentation
		{
			get
			{
				return Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.FormatAttributeDocumentation");
			}
		}
	}
}
