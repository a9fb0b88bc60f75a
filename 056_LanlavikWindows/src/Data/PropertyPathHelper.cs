/*
 * Calls the internal SetContext and GetValue methods of PropertyPath through reflection, caching
 * each MethodInfo and its fast accessor in static fields on first use.
 */
using System;
using System.Windows;
using System.Reflection;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Data
{
    internal static class PropertyPathHelper
    {
        static MethodInfo _miSetContext;
        static IFastMethodAccessor _maSetContext;
        internal static IDisposable SetContext(PropertyPath propertyPath, object rootItem)
        {
            // Because PropertyPath.SetContext is internal
            if(_miSetContext == null)
            {
                _miSetContext = typeof(PropertyPath).GetMethod("SetContext", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            if (_maSetContext == null)
            {
                _maSetContext = (IFastMethodAccessor)MethodAccessorHelper.GetFastAccessor(_miSetContext);
            }
            // The result is cast to IDisposable, so the internal method's return value must
            // support disposal; GetValue later reads against this context with no root item of its
            // own.
            return (IDisposable)_maSetContext.Execute(propertyPath, rootItem);
        }

        static MethodInfo _miGetValue;
        static IFastMethodAccessor _maGetValue;
        internal static object GetValue(PropertyPath propertyPath)
        {
            // Because PropertyPath.GetValue need an object and is internal
            if (_miGetValue == null)
            {
                _miGetValue = typeof(PropertyPath).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            if (_maGetValue == null)
            {
                _maGetValue = (IFastMethodAccessor)MethodAccessorHelper.GetFastAccessor(_miGetValue);
            }
            // A null argument list is passed, so the value comes from the context set earlier by
            // SetContext.
            return _maGetValue.Execute(propertyPath, null);
        }
    }
}
