using System;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Specifies the methods which will be called when a form instance is generated in order to initialize this instance.   
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public sealed class UIFormProxyOpenerInitializeMethodAttribute : Attribute
    {
        public UIFormProxyOpenerInitializeMethodAttribute()
        {
        }
    }
}
