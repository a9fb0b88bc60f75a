using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

using Lanlavik.ComponentModel;
using Lanlavik.Resources;
using Lanlavik.Windows.Markup;


namespace Lanlavik.Windows
{
	/// <summary>
	/// Provides design time and runtime culture management for the user interface.
	/// </summary>
	/// <remarks>
	/// In your XAML definitions, you may want to set a binding directly between a localized text and a <see cref="FrameworkElement"/> instance
	/// into which the localized text has to be inserted.
	/// 
	/// It is strongly advised to take advantage of this feature. One of the strong arguments is the improvement in the reactivity of the application on
	/// start.
	/// 
	/// Did you know that WPF has the ability to compile your XAML declarations directly in BAML? If your WPF windows bind their texts to embedded localized
	/// resource strings in the application or in Lanlavik types, the compiler will create additional strongly-typed bindings automatically. This will
	/// be done, of course, at compile time to avoid the execution of CPU-intensive code as long as this is not necessary (for example, as long as the user
	/// remains unchanged the language of the application).
	/// 
	/// There are indeed multiple advantages to take advantage of this feature of WPF. First you get a management language consistent with all your windows.
	/// If the user changes language, all your windows WPF fit into this language, without you having to write anything other than binding. Specifically, to
	/// access resources localized within the application style Lanlavik uses the following syntax:
	/// 
	///	<code language= "XAML">
	///		<TextBlock Text="{l:Localized IdResource=msg_Hello}"/>
	///	</code>
	/// 
	/// <para>
	/// You will improve best performance of your UI by using the second method for localization: It should logically start faster having less
	/// complexity to bind UI and business logic. XAML declarations can be compiled in BAML (the binary form of XAML) to quickly analyze the UI
	/// rendering.
	/// </para>
	/// 
	/// <para>
	/// If ever the content of windows WPF should use the internal mechanisms of .NET resources, you can not bind directly to a resource. Therefore, you
	/// should convert the code of XAML to class instantiation and resource manipulation C # as we did in the version 1.2 of the Lanlavik framework
	/// or so. For example, the XAML formerly could not be compiled in BAML because, internally, the runtime would analyze tags and get the resources
	/// at runtime, thereby nullifying the benefits of the precompilation of the XAML.
	/// </para>
	/// </remarks>	
	public static class LocalizedResourceManager
	{
		#region Manage design time.

		private static bool _isInDesignMode = false;
		/// <summary>
		/// Separates "never set" from "set to false", since _isInDesignMode alone starts as false.
		/// </summary>
		private static bool _isInDesignModeInitialized = false;

		/// <summary>
		/// Because of Inherits, a context change reaches every descendant and raises this callback
		/// on each. Only elements that carry associated extensions refresh.
		/// </summary>
		private static void OnResourceContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
		{
			List<ResourceStringExtension> markupExtensions = GetAssociatedResourceString(d);
			if (null != markupExtensions && markupExtensions.Any())
			{
				RefreshResourceStringFrom(d);
			}
		}


		/// <summary>
		/// Identifies the <see cref="ResourceContextProperty"/> XAML attached dependency property.
		/// </summary>
		/// <remarks>
		/// This property is used by <see cref="ResourceStringExtension"/>, so it mimics what the user may expect
		/// to have some <see cref="Binding.Source"/> property for the data settings. While it does not
		/// support binding anymore, this property is the way to define the context for the
		/// markup extension. It has the same behavior than <see cref="Binding.Source"/>.
		/// </remarks>
		public static readonly DependencyProperty ResourceContextProperty
			= DependencyProperty.RegisterAttached(
						"ResourceContext",
						typeof(object),
						typeof(LocalizedResourceManager),
						new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnResourceContextPropertyChanged));


		/// <summary>
		/// Gets the resource context define for the given dependency object.
		/// </summary>
		/// <param name="obj">The object to get local resource context.</param>
		/// <returns>The context.</returns>
		public static string GetResourceContext(DependencyObject obj)
		{
			// The property is registered as object but read back as string, so a non-string
			// context makes this cast throw InvalidCastException.
			return (string)obj.GetValue(ResourceContextProperty);
		}

		/// <summary>
		/// Sets the resource context define for the given dependency object.
		/// </summary>
		/// <param name="obj">The object to get local resource context.</param>
		/// <param name="value">The value of the context.</param>
		public static void SetResourceContext(DependencyObject obj, string value)
		{
			obj.SetValue(ResourceContextProperty, value);
		}



		/// <summary>
		/// Gets a value that indicates whether the application is in design mode (running in a design tool).
		/// </summary>
		public static bool IsInDesignMode
		{
			get { return _isInDesignMode; }
		}

		/// <summary>
		/// Gets a value indicating whether is in design mode initialized.
		/// </summary>
		/// <value>
		/// 	<see langword="true"/> if this instance is in design mode initialized; otherwise, <see langword="false"/>.
		/// </value>
		public static bool IsInDesignModeInitialized
		{
			get { return _isInDesignModeInitialized; }
		}

		/// <summary>
		/// Setting mechanism used by Lanlavik.UIUtilities assembly to indicate that current processor is a design time processor.
		/// </summary>
		/// <param name="value">
		/// Whether current processor is a design time (true) processor or not (false).
		/// </param>
		public static void SetIsInDesignMode(bool value)
		{
			_isInDesignMode = value;
			_isInDesignModeInitialized = true;
		}

		#endregion

		#region Resource and culture consumption.

		/// <summary>
		/// Gets current UI culture. Shortcut to quickly get the current UI culture.
		/// </summary>
		/// <value>
		/// Currently defined UI culture from .net runtime.
		/// </value>
		public static CultureInfo UICulture
		{
			// Reflects the culture of the calling thread only.
			get { return System.Threading.Thread.CurrentThread.CurrentUICulture; }
		}


		/// <summary>
		/// Defines the current culture. This defines the language of your application.
		/// </summary>
		/// <param name="cultureName">Name of culture in ISO format.</param>
		/// <remarks>
		/// Changing the culture for your UI means that all display windows take place changes.
		/// </remarks>
		internal static void DefineCulture(string cultureName)
		{
			// The check below compares names exactly, so "fr-fr" against a current "fr-FR" still
			// reruns the whole update.
			Requires.NotNullOrEmpty(cultureName, "cultureName");

			// If all 'Thread.CurrentThread.CurrentUICulture.Name' and 'Thread.CurrentThread.CurrentCulture.Name' values
			// are equal to the given new one, we avoid waste of time by executing following instructions.
			if (!Thread.CurrentThread.CurrentUICulture.Name.Equals(cultureName) || !Thread.CurrentThread.CurrentCulture.Name.Equals(cultureName))
			{
				// Ensure that application's thread and UI thread are correctly set with the new culture.
				CultureHelper.DefineCurrentCulture(cultureName);
				// Runs after the thread cultures change and before the event is raised, so the
				// update and then the handlers both work under the new culture.
				ExtendedMarkupExtension<ResourceStringExtension>.Update();
				OnUICultureChanged(); // Fire the event.
			}
		}

		private static WeakEventHandlers _uiCultureHandlers = new WeakEventHandlers();

		/// <summary>
		/// Occurs when the current UI culture has changed.
		/// </summary>
		public static event EventHandler UICultureChanged
		{
			add { _uiCultureHandlers.Handlers += value; }
			remove { _uiCultureHandlers.Handlers -= value; }
		}

		private static void OnUICultureChanged()
		{
			// Raised only from DefineCulture, after the update of markup extensions.
			_uiCultureHandlers.Invoke();
		}

		internal static string GetString(string messageOrResourceId)
		{
			string result, resourceId = messageOrResourceId;

			// Framework strings win over application strings. A result equal to its id counts as
			// not found, so a framework text identical to its own id also falls through to
			// ApplicationResources.
			result = FrameworkResources.Instance.GetString(resourceId);
			if (result == resourceId)
			{
				result = ApplicationResources.Instance.GetString(resourceId);
			}

			return result;
		}

		/// <summary>
		/// Gets the string resourcewith format.
		/// </summary>
		/// <param name="messageOrResourceId">The message or resource id.</param>
		/// <param name="args">The format argurments.</param>
		/// <returns>A formatted string resource.</returns>
		internal static string GetString(string messageOrResourceId, params object[] args)
		{
			String result = GetString(messageOrResourceId);

			// Formatting only when arguments are given lets a plain message with literal braces
			// pass without a FormatException. Example: "Saved {0} items" with args { 3 } gives
			// "Saved 3 items".
			if ((args != null) && (args.Length != 0))
			{
				// Numbers and dates follow CurrentCulture, not UICulture.
				result = String.Format(CultureInfo.CurrentCulture, result, args);
			}

			return result;
		}

		#endregion

		#region Synchronizing XAML consumer

		// This code synchronize the associated source managed by ResourceStringExtension in the source.
		// Some default code is try to resolve such a sources.
		// The ApplicationResourcesHelper could be overloaded to give a global resources source provider.
		// Overridding of Lanlavik Resources Source for the ResourceString markupextension is possible:
		// in this case, the chained DataBinding must be overriden because there is no synchronizing 
		// mechanism implied in this case.
		// Keep main resource source chain working:
		// ==> avoid main source resource override.

		internal static ResourceStringExtension GetIDResourceFrom(object targetObject, string targetProperty)
		{
			// Linear scan of every registered extension. Returns the first whose property name
			// matches and whose weak target is the same instance, or null when none matches.
			foreach (ResourceStringExtension se in ResourceStringExtension.ExtendedMarkupExtensionCollection)
			{
				if ((se != null) && (se._objects != null) && (se._property != null) && (se._property.Name == targetProperty))
				{
					foreach (WeakReference w in se._objects)
					{
						if ((w != null) && (w.Target == targetObject))
						{
							return se;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Refresh the string resource in an object reference in ResourcesStringExtension.
		/// </summary>
		/// <remarks>
		/// Refresh according to a target object: this way is less cost than iterate the whole collection of Po to update.
		/// 
		/// This method is really used to be able to change the ResourceContext and refresh the resource string
		/// for the corresponding property and not only for the first (and correct).
		/// </remarks>
		public static void RefreshResourceStringFrom(object target, string property)
		{
			// Managing ResourceContext Change: an extended markup extension could have been used to print several resource.
			// However, the ResourceContext helps to localize where to look for. This should be more efficient in time 
			// and result.
			// After the requested update, that other behavior does not apply.
			DependencyObject dobj = target as DependencyObject;
			bool updated = false;
			if (dobj != null)
			{
				List<ResourceStringExtension> extensions = LocalizedResourceManager.GetAssociatedResourceString(dobj);
				if (extensions != null)
				{
					// Iterates over a copy because dead extensions are removed from the attached
					// list inside the loop.
					foreach (ResourceStringExtension mse in extensions.ToArray())
					{
						// Set as soon as the attached list has one entry. The global scan below
						// runs only for targets that are not DependencyObjects or that have no
						// list or an empty one.
						updated = true;
						bool updating = true;

						// Force a refresh according to the dependency object and its one and only associated property.
						if (((null == property) || ((null != mse._property) && (string.Equals(property, mse._property.Name)))))
						{
							// With property null, every associated extension is refreshed. With a
							// property, the first match ends the loop.
							mse.InternalUpdate();
							updating = false;
							if (null != property)
								break;
						}

						// If the property name does not match, check the target: maybe this is not the same property name of the
						// associated target of the existing markupextension.
						if (updating)
						{
							// A name mismatch still refreshes an extension that holds a collected
							// target.
							foreach (WeakReference w in mse._objects)
							{
								if (w.Target == null)
								{
									mse.InternalUpdate();
									break;
								}
							}
						}

						// Condition to check: if we are here, then we are not sure we found a markupExtension which represent
						// the link between the target and a resource. The code can then deal with something not dependency object
						// or a dependency object but no property name found.
						if (!mse.IsAlive)
						{
							// With a property, pruning reaches only the extensions visited before the match.
							extensions.Remove(mse);
						}
					}
				}
			}

			if (!updated)
			{
				foreach (ResourceStringExtension markupExtension in ResourceStringExtension.ExtendedMarkupExtensionCollection)
				{
					// Check whether markup extension and its objects are not null, and whether the target object matches
					// with one of the objects list: if property is null then update and stop iteration as soon as we found the target object.
					if ((markupExtension != null) && (markupExtension._objects != null) &&
						((property == null) || ((markupExtension._property != null) && (property.Equals(markupExtension._property.Name)))))
					{
						foreach (WeakReference weakReference in markupExtension._objects)
						{
							if (weakReference != null && weakReference.Target == target)
							{
								markupExtension.InternalUpdate(); // Only force the markup extension to refresh if it is referenced by the target object.
								// With no property, every extension bound to the target is
								// refreshed. With a property, the first match ends the whole
								// method.
								if (property == null)
									break;
								else
									return; // No need to continue, we already found the associated markup.
							}
						}
					}
				}
			}
		}

		internal static void RefreshResourceStringFrom(object target)
		{
			RefreshResourceStringFrom(target, null);
		}

		#endregion

		#region Managing association to dynamic resource context changes

		/// <summary>
		/// Identifies the <see cref="AssociatedResourceStringProperty" /> XAML attached dependency property.
		/// </summary>
		/// <remarks>
		/// This attached property has been defined intentionally as hidden to prevent use. This is to guarantee use of base
		/// extended markup extension capabilities defined in <see cref="ResourceStringExtension"/> type.
		/// </remarks>
		public static readonly DependencyProperty AssociatedResourceStringProperty = DependencyProperty.RegisterAttached(
			"AssociatedResourceString",
			typeof(List<ResourceStringExtension>),
			typeof(LocalizedResourceManager),
			new PropertyMetadata(null));


		/// <summary>
		/// Gets the resource context defined for the given dependency object.
		/// </summary>
		/// <param name="obj">The object to get local resource context.</param>
		/// <returns>The context.</returns>
		// Call to this method is under the control of programmer: self-documented to be called only when ResourceContext is set with a non-null value.
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "See to knowned warning.  This is following a client XAML declaration.")]
		public static List<ResourceStringExtension> GetAssociatedResourceString(DependencyObject obj)
		{
			// Null when no list has been set on obj, the registered default.
			return (List<ResourceStringExtension>)obj.GetValue(AssociatedResourceStringProperty);
		}

		/// <summary>
		/// Sets the resource context defined for the given dependency object.
		/// </summary>
		/// <param name="obj">The object to set local resource context.</param>
		/// <param name="value">The value of the context.</param>
		public static void SetAssociatedResourceString(DependencyObject obj, List<ResourceStringExtension> value)
		{
			// The list stored here is changed in place by RefreshResourceStringFrom.
			obj.SetValue(AssociatedResourceStringProperty, value);
		}
		#endregion

		#region Copying parameters from one object to another

		/// <summary>
		/// Try to copy a resource string obtained from a source to a target for a given dependency property.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="target">The target.</param>
		/// <param name="property">The property to copy.</param>
		/// <returns>true if the copy has been done, false otherwise.</returns>
		/// <remarks>
		/// This is commonly used when you want to send the reference of the resource string but you must know the markup
		/// expression is a self-updating one.
		/// </remarks>
		internal static bool TryCopyResourceString(DependencyObject source, DependencyObject target, DependencyProperty property)
		{
			Requires.NotNull(source, "source");
			Requires.NotNull(target, "target");
			Requires.NotNull(property, "property");

			bool result = false;

			ResourceStringExtension resourceString = GetIDResourceFrom(source, property.Name);
			if (resourceString != null)
			{
				// The context is copied before the resource string is set, so the new binding on
				// target resolves against the source's context.
				CopyResourceContext(source, target);
				ResourceStringOperations.SetResourceString(target, property, resourceString.Key, resourceString.ResourcesSource);
				result = true;
			}

			return result;
		}

		internal static void CopyResourceContext(DependencyObject source, DependencyObject target)
		{
			Requires.NotNull(source, "source");
			Requires.NotNull(target, "target");

			string sourceContext = GetResourceContext(source);
			string targetContext = GetResourceContext(target);

			// Equal contexts are skipped so that an inherited value on target is not turned into a
			// local one.
			if (!Object.Equals(sourceContext, targetContext))
			{
				SetResourceContext(target, sourceContext);
			}
		}
		#endregion

	}	// End of class.
}
