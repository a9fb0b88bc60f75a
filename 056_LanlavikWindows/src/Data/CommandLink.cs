/*
 * Supplies, from XAML, a one-way binding for properties that hold an ICommand. ProvideValue
 * returns itself while there is no dependency object target yet. For input bindings whose path
 * ends in "Reference", it tries a static resource of that name. Otherwise it builds the binding in
 * CreateBinding, attaches command behavior to command sources, and lets the binding provide its
 * own value. The static constructor registers the button and menu item behaviors once, before any
 * instance is used.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows.Commands.Behavior;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Binding = System.Windows.Data.Binding;
using InputBinding = System.Windows.Input.InputBinding;

namespace Lanlavik.Windows.Data
{
    public class CommandLink : MarkupExtension, IBindingLink
    {
        static CommandLink()
        {
            CommandBehavior.RegisterBehavior(new ButtonBaseCommandBehavior());
            CommandBehavior.RegisterBehavior(new MenuItemCommandBehavior());
        }

        public CommandLink()
        {
            // UnsetValue means no fallback was given, so the binding acts as if FallbackValue were
            // never set.
            _fallbackValue = DependencyProperty.UnsetValue;
        }

        public CommandLink(string path)
            : this()
        {
            _path = new PropertyPath(path);
        }
        PropertyPath _path;
        object _fallbackValue;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            IProvideValueTarget provider = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            DependencyObject targetObject = provider.TargetObject as DependencyObject;
            if (targetObject == null)
            {
                // Returning the extension itself lets WPF apply it again later, as happens inside
                // templates where the real target is not yet known.
                return this;
            }

            // For example, a path of "SaveReference" on a KeyBinding is looked up as a resource
            // key; a failed or non-matching lookup falls through to an ordinary binding.
            if (targetObject is InputBinding && _path.Path.EndsWith("Reference", StringComparison.InvariantCultureIgnoreCase))
            {
                try
                {
                    Lanlavik.Windows.Input.CommandReference commandReference = new StaticResourceExtension(_path.Path).ProvideValue(serviceProvider) as Lanlavik.Windows.Input.CommandReference;
                    if (commandReference != null)
                    {
                        return commandReference;
                    }
                }
                catch (Exception)
                {
                    // can happen not on visual tree or resource not found
                }
            }

            DependencyProperty targetProperty = (DependencyProperty)provider.TargetProperty;
            BindingOnUIModule bind = CreateBinding(targetObject, targetProperty);

            FrameworkElement element = targetObject as FrameworkElement;
            // Only framework elements that are command sources get the behavior, and only for a
            // property such as Command; a CommandParameter target does not match because its name
            // does not end with Command.
            if (element != null && targetObject is ICommandSource && targetProperty.Name.EndsWith("Command", StringComparison.OrdinalIgnoreCase))
            {
                CommandBehaviorFactory.AttachBehavior(element);
            }

            return bind.ProvideValue(serviceProvider);
        }

        BindingOnUIModule CreateBinding(DependencyObject targetObject, DependencyProperty targetProperty)
        {
            // Accepts ICommand itself or any type implementing it; anything else fails at load
            // with NotSupportedException.
            if (targetProperty.PropertyType != typeof(ICommand) && targetProperty.PropertyType.GetInterface("System.Windows.Input.ICommand") == null)
            {
                throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "CommandLink be used with properties that manages a ICommand. This is not the case of the property {0}{1}.", targetObject.GetType().FullName, targetProperty.Name));
            }

            BindingOnUIModule binding;
            IBindingOnUIModuleProvider provider = targetObject as IBindingOnUIModuleProvider;
            if (provider != null)
            {
                // A target that provides its own binding decides the path; the fallback and mode
                // set below still override what it returns.
                binding = provider.GetBindingOnUIModule(this, new BindingOnUIModuleProviderParams(targetObject, targetProperty));
            }
            else
            {
                binding = new BindingOnUIModule();
                binding.Path = Path;
            }
            binding.FallbackValue = FallbackValue;
            // OneWay, so the command flows only from the source to the control.
            binding.Mode = BindingMode.OneWay;
            
            return binding;
        }

        internal Binding GetBinding(DependencyObject dependencyObject, DependencyProperty targetProperty)
        {
            // Applies the same type check and builds the same binding as ProvideValue, but without
            // the resource lookup or behavior attachment.
            return CreateBinding(dependencyObject, targetProperty);
        }

        /// <summary>
        /// Gets or sets the path to the value
        /// </summary>
        /// <value>PropertyPath.</value>
        public PropertyPath Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public object FallbackValue
        {
            get { return _fallbackValue; }
            set { _fallbackValue = value; }
        }
    }
}
