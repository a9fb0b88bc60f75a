namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Élément PAML d'un contrôle à contenu titré (en-tête Label).
    /// </summary>
    public abstract class LabeledContentControlType : ControlType
    {
        #region CTOR

        public LabeledContentControlType()
        {
            Attributes.Add(new StringAttribute("Label") { ParentElementName = "LabeledContentControlType" });
        }

        #endregion
    }
}
