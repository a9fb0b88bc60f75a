namespace Lanlavik.Windows
{
    /// <summary>
    /// Formulaire conteneur d'un autre formulaire : seul le formulaire intérieur porte un module et
    /// se valide lui-même.
    /// </summary>
    public interface IContainerForm
    {
        /// <summary>
        /// Formulaire contenu, ou null.
        /// </summary>
        UIFormBase InnerForm { get; }
    }
}
