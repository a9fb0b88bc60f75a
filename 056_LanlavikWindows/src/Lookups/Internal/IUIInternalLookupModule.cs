/*
 * Extends the internal lookup module with saving and resetting default params.
 */
namespace Lanlavik.Windows.Lookups.Internal
{
  internal interface IUIInternalLookupModule : IInternalLookupModule
  {
    void SaveCurrentParamsAsDefault();
    void ResetDefaultParams();
  }
}
