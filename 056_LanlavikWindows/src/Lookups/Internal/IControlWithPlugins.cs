namespace Lanlavik.Windows.Lookups.Internal
{
  using System.Collections.Generic;

  using Lanlavik.Windows.Controls.Internal;


  /// <summary>
  /// IControlWithPlugins
  /// </summary>
  public interface IControlWithPlugins
  {
    /// <summary>
    /// Gets the plugins.
    /// </summary>
    /// <value>The plugins.</value>
    IEnumerable<IQueryPlugin> Plugins
    {
      // Plugins currently known to the control.
      get;
    }

    /// <summary>
    /// Attaches the provided plugin to the control.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    void AttachPlugin(IQueryPlugin plugin);

    /// <summary>
    /// Detaches the provided plugin from the control.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    void DetachPlugin(IQueryPlugin plugin);

    /// <summary>
    /// Registers a plugin to the control.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    void RegisterPlugin(IQueryPlugin plugin);

    /// <summary>
    /// Unregisters a plugin from the control.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    void UnregisterPlugin(IQueryPlugin plugin);
  }
}
