/*
 * Declares a marker attribute, without members, that can be placed only on methods.
 */
using System;

namespace Lanlavik.Diagnostics.Performance {
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ObservableStartPointAttribute: Attribute {
    }
}
