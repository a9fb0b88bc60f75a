namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Élément PAML d'un contrôle : ses couleurs de fond et de texte.
    /// </summary>
    public abstract class ControlType : VisualElementType
    {
        #region CTOR

        public ControlType()
        {
            Attributes.Add(new ColorAttribute("Background") { ParentElementName = "ControlType" });
            Attributes.Add(new ColorAttribute("Foreground") { ParentElementName = "ControlType" });
        }

        #endregion
    }
}
