namespace Lanlavik.Windows.Data
{

using System.Windows;

/// <summary>
/// Hands the converter its target, format and property. The target is held weakly so that a
/// long-lived binding does not keep its control alive.
/// </summary>
internal class DataLinkFormatTextConverterParams
{
    #region Fields
    System.WeakReference _targetObject;
    System.WeakReference _targetProperty;

    string _formatText;
    #endregion

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="DataLinkFormatTextConverterParams"/> class.
    /// </summary>
    /// <param name="targetObject">The target object.</param>
    /// <param name="targetProperty">The target property.</param>
    /// <param name="formatText">The format text.</param>
    public DataLinkFormatTextConverterParams(DependencyObject targetObject, DependencyProperty targetProperty, string formatText)
    {
      // Weak references: both getters return null once the object has been collected, and the
      // converter then formats without a target.
      _targetObject = new System.WeakReference(targetObject);
      _targetProperty = new System.WeakReference(targetProperty);
      _formatText = formatText;
    }
    #endregion

    #region properties

    /// <summary>
    /// Gets the target object.
    /// </summary>
    /// <value>
    /// The target object.
    /// </value>
    public DependencyObject TargetObject
    {
      get
      {
        return _targetObject.Target as DependencyObject;
      }
    }

    /// <summary>
    /// Gets the target property.
    /// </summary>
    /// <value>
    /// The target property.
    /// </value>
    public DependencyProperty TargetProperty
    {
      get
      {
        return _targetProperty.Target as DependencyProperty;
      }
    }

    /// <summary>
    /// Gets or sets the format text.
    /// </summary>
    /// <value>
    /// The format text.
    /// </value>
    public string FormatText
    {
      get
      {
        return _formatText;
      }
      set
      {
        _formatText = value;
      }
    }
    #endregion
  }
}
