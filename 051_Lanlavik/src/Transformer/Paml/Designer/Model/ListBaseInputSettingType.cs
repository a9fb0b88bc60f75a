/*
 * Abstract base for list input settings: after the base constructors add Id and Description, it
 * appends six list attributes covering kind, list id, nullability and the search, display and
 * input modes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public abstract class ListBaseInputSettingType : InputSettingBaseType
    {
        #region CTOR

        public ListBaseInputSettingType()
            : base()
        {
            Attributes.Add(new StringAttribute("Kind") { ParentElementName = "ListBaseInputSettingType" });
            Attributes.Add(new StringAttribute("ListId") { ParentElementName = "ListBaseInputSettingType" });
            Attributes.Add(new BoolAttribute("IsNullable") { ParentElementName = "ListBaseInputSettingType" });
            // The three mode attributes each use their own enum attribute type.
            Attributes.Add(new ListSearchModeEnumAttribute("SearchMode") { ParentElementName = "ListBaseInputSettingType" });
            Attributes.Add(new ListDisplayModeEnumAttribute("DisplayMode") { ParentElementName = "ListBaseInputSettingType" });
            Attributes.Add(new ListInputModeEnumAttribute("InputMode") { ParentElementName = "ListBaseInputSettingType" });
        }
        #endregion
    }
}
