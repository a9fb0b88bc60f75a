/*
 * Holds a target object and a target property in readonly fields. DataLink passes them to a
 * binding target that builds its own binding. The property is typed object, so it carries no type
 * check.
 */
namespace Lanlavik.Windows.Data
{

using System.Windows;

internal class BindingOnUIModuleProviderParams
{
    #region Fields

    private readonly DependencyObject _targetObject;
    private readonly object _targetProperty;

    #endregion

    #region Constructors
    public BindingOnUIModuleProviderParams(DependencyObject targetObject, object targetProperty)
    {
        _targetObject = targetObject;
        _targetProperty = targetProperty;
    }
    #endregion

    #region Properties
    public DependencyObject TargetObject
    {
        get { return _targetObject; }
    }

    public object TargetProperty
    {
        get { return _targetProperty; }
    }

    #endregion
}
}
