using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

namespace Lanlavik.Windows
{
    /// <summary>
    /// A markup extension for asynchronously providing a deferred value for a property.
    /// </summary>
    public class DelayedValueExtension : MarkupExtension
    {
        /// <summary>
        /// The priority at which the operation will be executed.
        /// </summary>
        private DispatcherPriority _priority = DispatcherPriority.Loaded;

        /// <summary>
        /// Initializes a new instance of the <see cref="DelayedValueExtension"/> class.
        /// </summary>
        /// <param name="value">
        /// The value of the property, as a string.
        /// </param>
        public DelayedValueExtension(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Gets or sets the value of the property, as a string.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the priority at which the operation will be executed.
        /// </summary>
        public DispatcherPriority Priority
        {
            get => _priority;
            set => _priority = value;
        }

        /// <summary>
        /// Provides an asynchronous value for a property.
        /// </summary>
        /// <param name="serviceProvider">
        /// Provides services for the extension.
        /// </param>
        /// <returns>
        /// Returns <see cref="DependencyProperty.UnsetValue"/> while the value is being retrieved.
        /// </returns>
        public override object? ProvideValue(IServiceProvider? serviceProvider)
        {
            // A null serviceProvider throws here.
            IProvideValueTarget? target = serviceProvider!.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target is not null)
            {
                DependencyObject? dependencyObject = target.TargetObject as DependencyObject;
                DependencyProperty? dependencyProperty = target.TargetProperty as DependencyProperty;
                // A null target object also occurs when the extension is applied inside a
                // template; returning this lets WPF call ProvideValue again on each instance.
                if (dependencyObject is null)
                    // in a style or control template. can't set an asynchronous value on this
                    return this;

                // convert the string value
                TypeConverter? converter = TypeDescriptor.GetConverter(dependencyProperty!.PropertyType);

                // When the type has no string converter, no value is ever set and the property
                // keeps its default.
                if (converter is not null && converter.CanConvertFrom(typeof(string)))
                {
                    // convert the value and set it to the property asynchronously
                    object? realValue = TypeDescriptor.GetConverter(dependencyProperty!.PropertyType).ConvertFromString(Value)!;
                    // The value is applied later at Priority (Loaded by default), so the markup
                    // first loads with the property unset.
                    dependencyObject.Dispatcher.BeginInvoke((Action)(() =>
                        dependencyObject.SetValue(dependencyProperty, realValue)),
                        Priority);
                }
                return DependencyProperty.UnsetValue;
            }
            // No target service gives null as the provided value.
            return null;
        }
    }
}
