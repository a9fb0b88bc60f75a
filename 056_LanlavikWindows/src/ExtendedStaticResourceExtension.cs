using System;
using System.Windows;
using System.Windows.Markup;

namespace Lanlavik.Windows
{
	/// <summary>
	/// <see cref="StaticResourceExtension"/> that can convert resource alias (like global: or appV9:) before requesting resource dictionary.
	/// </summary>
	/// <remarks>
	/// <para>The importance of resolving XAML resources early is often underestimated. </para>
	/// <para>Methods such as <see cref="FrameworkElement.TryFindResource"/> or <see cref="FrameworkElement.SetResourceReference"/> allow you
	/// to dynamically search for a resource only when a control is displayed. However, via this class you can resolve your
	/// resources as soon as your control is instantiated, without waiting for the control to be loaded. You will not write
	/// anything intricate : the resource discovery engine is already running, and it is quite simple to take advantage of it.</para>
	/// <para>For more details, see <see cref="Markup.ExtendedMarkupExtension{T}"/>.</para>
	/// </remarks>

	[MarkupExtensionReturnType(typeof(object))]
	public class ExtendedStaticResourceExtension : StaticResourceExtension
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExtendedStaticResourceExtension()
		{
		}


		/// <summary>
		/// Constructor that takes the resource key that this is a static resource reference for.
		/// </summary>
		/// <param name="resourceKey">
		/// Key to do a resource dictionary lookup with.
		/// 
		/// If the key passed in is a string, then it is converted to
		/// the correct non-string key before doing the resource dictionary lookup.
		/// </param>
		public ExtendedStaticResourceExtension(
			object resourceKey
			) : base(ConvertResourceKeyAlias(resourceKey))
		{
		}


		/// <summary>
		/// The key used to perform a static resource dictionary
		/// lookup to replace this markup extension with a value, during the
		/// property value initialization that this MarkupExtension participates in.
		/// </summary>
		[ConstructorArgument("resourceKey")]
		public new object ResourceKey
		{
			get
			{
				return base.ResourceKey;
			}

			// Because the property hides the base one with new, alias conversion applies only when
			// the key is set through this type. Setting it through a StaticResourceExtension
			// reference stores the key unconverted.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				base.ResourceKey = ConvertResourceKeyAlias(value);
			}
		}


		/// <summary>
		/// If the key passed in is a string, then it is converted to
		/// the correct non-string key before doing the resource dictionary lookup.
		/// </summary>
		/// <remarks>
		/// Check the prefix alias and return an object that can be used for resource request.
		/// Ex: globalV9:toto return globalAppV9:toto.
		/// </remarks>
		private static object ConvertResourceKeyAlias(object resourceKey)
		{
			// Null is rejected here, so the constructor and the setter both fail before the base
			// lookup sees the key.
			if (resourceKey == null)
			{
				throw new ArgumentNullException("resourceKey");
			}

			// Only string keys carry an alias prefix. Typed keys such as ComponentResourceKey pass
			// through unchanged.
			string resourceKeyAsString = resourceKey as string;
			if (null != resourceKeyAsString)
			{
				resourceKey = ApplicationResources.Instance.ConvertIdWithResourcesAlias(resourceKeyAsString);
			}

			return resourceKey;
		}

	}	// End of class.
}
