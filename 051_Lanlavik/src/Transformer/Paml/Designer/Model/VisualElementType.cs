/*
 * Abstract base for visual elements: its constructor adds twelve layout and display attributes,
 * all tagged VisualElementType, so each derived visual element starts with them after whatever
 * ElementBase adds.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public abstract class VisualElementType : ElementBase
    {
        #region CTOR

        /// <summary>
        /// Initializes a new instance of the VisualElementType class.
        /// </summary>
        public VisualElementType() 
        { 
            // Six double attributes cover the size and its minimum and maximum bounds in both
            // dimensions.
            Attributes.Add(new DoubleAttribute("Width") { ParentElementName = "VisualElementType"});
            Attributes.Add(new DoubleAttribute("Height") { ParentElementName = "VisualElementType" });
            Attributes.Add(new DoubleAttribute("MinWidth") { ParentElementName = "VisualElementType" });
            Attributes.Add(new DoubleAttribute("MinHeight") { ParentElementName = "VisualElementType" });
            Attributes.Add(new DoubleAttribute("MaxWidth") { ParentElementName = "VisualElementType" });
            Attributes.Add(new DoubleAttribute("MaxHeight") { ParentElementName = "VisualElementType" });
            // Each alignment axis uses its own dedicated enum attribute type.
            Attributes.Add(new HorizontalAlignmentEnumAttribute("HorizontalAlignment") { ParentElementName = "VisualElementType" });
            Attributes.Add(new VerticalAlignmentEnumAttribute("VerticalAlignment") { ParentElementName = "VisualElementType" });
            Attributes.Add(new StringAttribute("ToolTip") { ParentElementName = "VisualElementType" });
            Attributes.Add(new RightTypeEnumAttribute("Accessibility") { ParentElementName = "VisualElementType" });
            Attributes.Add(new IntAttribute("ColumnSpan") { ParentElementName = "VisualElementType" });
            // As in the column definition and input column elements, IndexedName is the read-only
            // attribute.
            Attributes.Add(new StringAttribute("IndexedName") { ParentElementName = "VisualElementType", IsAttributeReadOnly = true });
        }

        #endregion
    }
}
