namespace Lanlavik.Windows.Input
{
  using System.Windows;
  using System.Windows.Input;

  /// <summary>
  /// Flag of CanExecuteMode
  /// </summary>
  public enum CanExecuteTrigger
  {
    /// <summary>
    /// Can be only triggered by the code defined in the provider interface.
    /// </summary>
    None = 0,

    /// <summary>
    /// Can be triggered by using the method <see cref="CommandManager.InvalidateRequerySuggested"/>.
    /// </summary>
    Explicit = 1,

    /// <summary>
    /// <para>COMPATIBILITE DOT NET 4.0 : Par défaut le comportement est la valeur <see cref="Explicit"/>.</para>
    /// <para>COMPATIBILITE DOT NET 4.5 : Par défaut le comportement est la valeur <see cref="Automatic"/>.</para>
    /// Can be triggered by using the method <see cref="CommandManager.InvalidateRequerySuggested"/> and by the framework.
    /// </summary>
    /// <remarks>
    /// Conditions of the framework for automatically invalidate the command are:
    /// - The command need to be a property of a user-control or a main-window.
    /// - The command need to be binded to a <see cref="ICommandSource"/> implemented by the framework.
    /// - The source need to be in a visual tree.
    /// - The source need to be visible.
    /// - The source need to be enabled.
    /// </remarks>
    /// <seealso cref="CommandManager.RequerySuggested"/>
    Automatic = 2,

    /// <summary>
    /// The command can always be executed: nothing triggers a new evaluation.
    /// </summary>
    Always = 3,

    /// <summary>
    /// Like <see cref="Explicit"/>, and triggered again when a foreign key property of the view changes.
    /// </summary>
    ForeignKeyProperties = 4
  }
}
