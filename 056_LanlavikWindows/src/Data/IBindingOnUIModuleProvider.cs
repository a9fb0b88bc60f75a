namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Élément qui fournit la liaison vers le module d'un lien de données ou de commande.
    /// </summary>
    internal interface IBindingOnUIModuleProvider
    {
        /// <summary>
        /// Retourne la liaison vers le module correspondant au lien donné.
        /// </summary>
        BindingOnUIModule GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters);
    }
}
