namespace Lanlavik.Windows
{
    /// <summary>
    /// Formulaire d'interface : le module qui porte ses données et ses commandes.
    /// </summary>
    public interface IUIForm
    {
        /// <summary>
        /// Module du formulaire.
        /// </summary>
        Lanlavik.Windows.Data.Internal.IUIModule InternalModule { get; set; }
    }
}
