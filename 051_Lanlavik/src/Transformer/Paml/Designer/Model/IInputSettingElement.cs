namespace Lanlavik.Transformer.Paml.Designer.Model
{
    /// <summary>
    /// Marque les éléments qui décrivent le paramétrage d'une saisie (InputSetting).
    /// </summary>
    public interface IInputSettingElement
    {
    }
}
