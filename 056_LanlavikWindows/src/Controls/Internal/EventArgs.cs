namespace Lanlavik.Windows.Controls.Internal
{
  /// <summary>
  ///   Internal class for all past events in internal mode in <see cref="MassActions"/>.
  /// </summary>
  class ExpandedMassAction
  {

    /// <summary>
    ///  All nodes in the unit produced are expanded or collapsed.
    /// </summary>
    internal bool _isExpandingNodes;


    /// <summary>
    ///   Initialize ExpandedMassAction.
    /// </summary>
    /// <param name="expanding"> <see cref="MassActions"/> is expanded or collapsed.</param>
    public ExpandedMassAction(bool expanding)
    {
      // True when the mass action expands the nodes, false when it collapses them.
      _isExpandingNodes = expanding;
    }
  }

  /// <summary>
  ///   Internal class for all past events in internal mode in <see cref="MassActions"/>.
  /// </summary>
  class ExpandedUnitAction
  {

    /// <summary>
    ///   <see cref="UnitResult"/> is expanded or collapsed.
    /// </summary>
    internal bool _isExpanded;

    /// <summary>
    ///   change state of all division and subdivision <see cref="UnitResult"/> found in unit.
    /// </summary>
    internal bool _applyOnSubItems;


    /// <summary>
    ///   Initialize ExpandedUnitAction.
    /// </summary>
    /// <param name="expanded"><see cref="UnitResult"/> is expanded or collapsed.</param>
    /// <param name="applyOnSubItems"> action on division and subdivision.</param>
    public ExpandedUnitAction(bool expanded,bool applyOnSubItems)
    {
      // True when the unit is expanded, false when collapsed.
      _isExpanded = expanded;
      // When true, the same state is also applied to every division and subdivision of the unit.
      _applyOnSubItems = applyOnSubItems;
    }
  }
}
