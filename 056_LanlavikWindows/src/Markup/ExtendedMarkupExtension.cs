using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Extension de balisage dont la valeur peut être recalculée après coup (changement de langue, de thème...).
	/// <para>Chaque instance retient, par références faibles, les objets et la propriété auxquels elle a fourni une
	/// valeur ; <see cref="InternalUpdate"/> leur réaffecte la valeur courante.</para>
	/// </summary>
	/// <typeparam name="T">Type concret de l'extension.</typeparam>
	public abstract class ExtendedMarkupExtension<T> : MarkupExtension where T : ExtendedMarkupExtension<T>
	{
		/// <summary>
		/// Instances vivantes de l'extension, par références faibles.
		/// </summary>
		private static readonly List<WeakReference> _extensions = new List<WeakReference>();

		/// <summary>
		/// Objets cibles auxquels l'extension a fourni une valeur.
		/// </summary>
		protected internal List<WeakReference> _objects;

		/// <summary>
		/// Propriété cible de l'extension.
		/// </summary>
		protected internal DependencyProperty _property;

		/// <summary>
		/// Initialise l'extension et l'inscrit dans <see cref="ExtendedMarkupExtensionCollection"/>.
		/// </summary>
		protected ExtendedMarkupExtension()
		{
			lock (_extensions)
			{
				_extensions.Add(new WeakReference(this));
			}
		}

		/// <summary>
		/// Instances vivantes de l'extension.
		/// </summary>
		public static IEnumerable<T> ExtendedMarkupExtensionCollection
		{
			get
			{
				lock (_extensions)
				{
					_extensions.RemoveAll(w => !w.IsAlive);
					return _extensions.Select(w => w.Target as T).Where(e => e != null).ToList();
				}
			}
		}

		/// <summary>
		/// Recalcule la valeur de toutes les instances vivantes.
		/// </summary>
		public static void Update()
		{
			foreach (T extension in ExtendedMarkupExtensionCollection)
			{
				extension.InternalUpdate();
			}
		}

		/// <summary>
		/// Indique si au moins un objet cible de l'extension est encore vivant.
		/// </summary>
		public bool IsAlive
		{
			get { return _objects != null && _objects.Any(w => w.IsAlive); }
		}

		/// <summary>
		/// Retire l'extension de <see cref="ExtendedMarkupExtensionCollection"/>.
		/// </summary>
		public void Unregister()
		{
			lock (_extensions)
			{
				_extensions.RemoveAll(w => !w.IsAlive || ReferenceEquals(w.Target, this));
			}
		}

		/// <summary>
		/// Fournit la valeur pour la propriété cible et retient l'objet cible.
		/// <para>Dans un modèle (cible non encore instanciée), retourne l'extension elle-même pour que WPF la réévalue
		/// sur chaque instance.</para>
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			IProvideValueTarget target = serviceProvider == null ? null : serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
			if (target == null)
			{
				return this;
			}

			DependencyObject targetObject = target.TargetObject as DependencyObject;
			DependencyProperty targetProperty = target.TargetProperty as DependencyProperty;
			if (targetObject == null || targetProperty == null)
			{
				return this;
			}

			_property = targetProperty;
			AssociateWeakRef(new WeakReference(targetObject));
			return GetValue(targetObject);
		}

		/// <summary>
		/// Retourne la valeur de l'extension pour l'objet spécifié.
		/// </summary>
		/// <param name="obj">Objet cible.</param>
		protected internal abstract object GetValue(DependencyObject obj);

		/// <summary>
		/// Associe un objet cible à l'extension.
		/// </summary>
		/// <param name="weakRef">Référence faible sur l'objet cible.</param>
		protected internal virtual void AssociateWeakRef(WeakReference weakRef)
		{
			if (_objects == null)
			{
				_objects = new List<WeakReference>();
			}

			if (!_objects.Any(w => ReferenceEquals(w.Target, weakRef.Target)))
			{
				_objects.Add(weakRef);
			}
		}

		/// <summary>
		/// Réaffecte la valeur courante de l'extension à ses objets cibles vivants et oublie les autres.
		/// </summary>
		protected internal void InternalUpdate()
		{
			if (_objects == null || _property == null)
			{
				return;
			}

			_objects.RemoveAll(w => !w.IsAlive);
			foreach (WeakReference weakRef in _objects.ToArray())
			{
				DependencyObject target = weakRef.Target as DependencyObject;
				if (target != null)
				{
					object value = GetValue(target);
					if (value != DependencyProperty.UnsetValue && target.ReadLocalValue(_property) != value)
					{
						target.SetValue(_property, value);
					}
				}
			}
		}
	}
}
