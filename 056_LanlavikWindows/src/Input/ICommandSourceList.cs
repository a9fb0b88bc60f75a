namespace Lanlavik.Windows.Input
{
  using System.Collections.Generic;
  using System.Windows.Input;

  /// <summary>
  /// List of command sources
  /// </summary>
  internal interface ICommandSourceList
  {
    /// <summary>
    /// Gets the commands.
    /// </summary>
    /// <returns>The commands with their associated object</returns>
    Dictionary<ICommand, object> GetCommands();
  }
}
