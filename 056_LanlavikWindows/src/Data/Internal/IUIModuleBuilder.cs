using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Constructeur d'un module : donne accès au contexte du module avant son initialisation.
    /// </summary>
    /// <typeparam name="T">Type du module.</typeparam>
    public interface IUIModuleBuilder<T> : IObjectProviderOwner where T : IUIModule
    {
        /// <summary>
        /// Module, initialisé à la première lecture ; une seconde lecture est refusée.
        /// </summary>
        T InitializedModule { get; }

        /// <summary>
        /// Contexte d'application propre au module, créé à la première lecture.
        /// </summary>
        ObjectContext OverridingApplicationContext { get; }

        /// <summary>
        /// Remplace le contexte d'application du module par un contexte qui lui est propre.
        /// </summary>
        void OverrideApplicationContext();
    }
}
