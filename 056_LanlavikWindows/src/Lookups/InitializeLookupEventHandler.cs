namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// InitializeLookupEventHandler
  /// </summary>
  /// <typeparam name="TParams">The type of the params.</typeparam>
  /// <param name="sender">The sender</param>
  /// <param name="e">InitializeLookupModuleEventArgs</param>
  public delegate void InitializeLookupEventHandler<TParams>(object sender, InitializeLookupModuleEventArgs<TParams> e);
}
