using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
  /// <summary>
  /// Property Descriptor Type Provider Interface used to define the the internal type of a view type
  /// </summary>
  internal interface IPropertyDescriptorTypeProvider
  {
    #region methods
    /// <summary>
    ///   Gets the type of the property views for provided input type
    /// </summary>
    /// <returns>Type</returns>
    Type GetViewType();

    #endregion
    }
}
