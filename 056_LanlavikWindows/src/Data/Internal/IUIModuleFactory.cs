namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Fabrique des modules.
    /// </summary>
    public interface IUIModuleFactory
    {
        /// <summary>
        /// Crée un module initialisé.
        /// </summary>
        T CreateModule<T>() where T : IUIModule, new();

        /// <summary>
        /// Crée un module initialisé avec les options données.
        /// </summary>
        T CreateModule<T>(UIModuleOption[] options) where T : IUIModule;

        /// <summary>
        /// Retourne le constructeur d'un module.
        /// </summary>
        IUIModuleBuilder<T> ModuleBuilder<T>() where T : IUIModule, new();

        /// <summary>
        /// Retourne le constructeur d'un module créé avec les options données.
        /// </summary>
        IUIModuleBuilder<T> ModuleBuilder<T>(UIModuleOption[] options) where T : IUIModule;
    }
}
