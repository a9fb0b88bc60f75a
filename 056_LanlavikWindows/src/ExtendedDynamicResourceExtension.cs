/*
 * Markup extension that applies a dynamic resource reference whose string key may be replaced by
 * an application-wide alias. The key setter stores the raw key, keeps an alias-changed
 * subscription only while the converted key differs from the stored one, and asks the base class
 * to update. Alias changes trigger the same update. GetValue then sets the resource reference on
 * the target and returns the resulting local value.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Windows.Markup;

namespace Lanlavik.Windows
{
	[MarkupExtensionReturnType(typeof(object))]
	public class ExtendedDynamicResourceExtension : ExtendedMarkupExtension<ExtendedDynamicResourceExtension>
	{
		[ConstructorArgument("resourceKey")]
		public object ResourceKey
		{
			get
			{
				// Reading this before a key is set throws, because the conversion rejects null.
				return ConvertResourceKeyAlias(ResourceKeyWithScope);
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				if (_resourceKeyWithScope != value)
				{
					_resourceKeyWithScope = value;
					if (ResourceKeyWithScope != null && !string.IsNullOrEmpty(ResourceKeyWithScope.ToString()))
					{
						// This is a reference comparison: the subscription is kept only when alias
						// conversion yields a different object.
						if (ResourceKeyWithScope != ResourceKey)
						{
							if (!_hasAliasChangedEvent)
							{
								_hasAliasChangedEvent = true;
								ApplicationResources.Instance.AliasChangedEvent += _aliasChangedEventHandler;
							}
						}
						else if (_hasAliasChangedEvent)
						{
							_hasAliasChangedEvent = false;
							ApplicationResources.Instance.AliasChangedEvent -= _aliasChangedEventHandler;
						}
					}
					InternalUpdate();
				}
			}
		}

		public object ResourceKeyWithScope => _resourceKeyWithScope;

		private object _resourceKeyWithScope = null;

		/// <summary>
		/// Created once, so the same delegate instance is both added and removed.
		/// </summary>
		private readonly EventHandler _aliasChangedEventHandler;

		private bool _hasAliasChangedEvent = false;

		public ExtendedDynamicResourceExtension()
		{
			_aliasChangedEventHandler = OnAliasChanged;
		}

		public ExtendedDynamicResourceExtension(object resourceKey)
			: this()
		{
			ResourceKey = resourceKey;
		}

		private static object ConvertResourceKeyAlias(object resourceKey)
		{
			if (resourceKey == null)
			{
				throw new ArgumentNullException("resourceKey");
			}
			// Non-string keys pass through unchanged and therefore never cause an alias
			// subscription.
			if (resourceKey is string)
			{
				resourceKey = ApplicationResources.Instance.ConvertIdWithResourcesAlias((string)resourceKey);
			}
			return resourceKey;
		}

		private void OnAliasChanged(object sender, EventArgs e)
		{
			InternalUpdate();
		}

		protected internal override object GetValue(DependencyObject obj)
		{
			object result = null;
			if (obj != null && _property != null)
			{
				FrameworkElement frameworkElement = obj as FrameworkElement;
				if (frameworkElement != null)
				{
					frameworkElement.SetResourceReference(_property, ResourceKey);
					return frameworkElement.ReadLocalValue(_property);
				}
				FrameworkContentElement frameworkContentElement = obj as FrameworkContentElement;
				if (frameworkContentElement != null)
				{
					frameworkContentElement.SetResourceReference(_property, ResourceKey);
					return frameworkContentElement.ReadLocalValue(_property);
				}
				// Other dependency objects get the reference built on a throwaway
				// FrameworkElement, and that local value is copied onto them.
				FrameworkElement fe = new FrameworkElement();
				fe.SetResourceReference(_property, ResourceKey);
				obj.SetValue(_property, fe.ReadLocalValue(_property));
				return obj.ReadLocalValue(_property);
			}
			return result;
		}
	}
}
