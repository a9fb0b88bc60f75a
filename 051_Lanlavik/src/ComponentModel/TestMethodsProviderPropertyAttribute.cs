/*
 * Marker attribute for properties only; it carries no data or settings.
 */
using System;

namespace Lanlavik.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TestMethodsProviderPropertyAttribute : Attribute
    {
        public TestMethodsProviderPropertyAttribute()
            : base()
        {
        }
    }
}
