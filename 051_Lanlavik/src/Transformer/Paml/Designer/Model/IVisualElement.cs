namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Marque les éléments qui occupent une place à l'écran.
    /// </summary>
    public interface IVisualElement
    {
    }
}
