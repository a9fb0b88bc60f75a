/*
 * Marker attribute for properties only; it holds no data.
 */
using System;

namespace Lanlavik.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SavablePropertyAttribute : Attribute
    {
        public SavablePropertyAttribute()
            : base()
        {
        }
    }
}
