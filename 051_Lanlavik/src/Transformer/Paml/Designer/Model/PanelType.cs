namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Élément PAML d'un panneau : sa couleur de fond.
    /// </summary>
    public abstract class PanelType : VisualElementType
    {
        #region CTOR

        public PanelType()
        {
            Attributes.Add(new ColorAttribute("Background") { ParentElementName = "PanelType" });
        }

        #endregion
    }
}
