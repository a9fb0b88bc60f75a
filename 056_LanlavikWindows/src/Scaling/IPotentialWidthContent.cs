namespace Lanlavik.Windows.Scaling
{
  /// <summary>
  /// Interface of increasable size class.
  /// </summary>
  internal interface IPotentialWidthContent
  {
    /// <summary>
    /// Gets the value to be added to initial width of this instance.
    /// </summary>
    /// <value>The potential width</value>
    double LeftPotentialWidth
    {
      // Width that can be added on the left side.
      get;
    }

    /// <summary>
    /// Gets the value to be added to initial width of this instance.
    /// </summary>
    /// <value>The potential width</value>
    double RightPotentialWidth
    {
      // Width that can be added on the right side.
      get;
    }
  }
}
