using System;
using System.Windows;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Comportement de focus d'un type d'élément : mémorise l'élément qui a le focus (et sa donnée) pour le lui
	/// rendre plus tard, même si l'élément a été recréé entre-temps.
	/// </summary>
	public abstract class FocusManagerBehavior
	{
		/// <summary>
		/// Type des éléments gérés par ce comportement.
		/// </summary>
		public Type ElementType
		{
			get { return InternalGetType(); }
		}

		/// <summary>
		/// Type des éléments gérés par ce comportement.
		/// </summary>
		protected abstract Type InternalGetType();

		/// <summary>
		/// Mémorise l'élément et la donnée qu'il affiche.
		/// </summary>
		/// <param name="element">Élément qui a le focus.</param>
		public virtual FocusManagerContext GetContext(DependencyObject element)
		{
			FrameworkElement frameworkElement = element as FrameworkElement;
			FrameworkContentElement contentElement = element as FrameworkContentElement;
			return new FocusManagerContext
			{
				Element = element,
				DataItem = frameworkElement != null ? frameworkElement.DataContext : (contentElement != null ? contentElement.DataContext : null)
			};
		}

		/// <summary>
		/// Rend le focus à l'élément mémorisé.
		/// </summary>
		/// <param name="context">Contexte mémorisé par <see cref="GetContext"/>.</param>
		/// <param name="nextVisualElement">Élément qui recevra le focus plus tard, quand il ne peut pas le recevoir
		/// tout de suite.</param>
		/// <returns>true si le focus a été rendu.</returns>
		public abstract bool RestoreContext<TUIElement>(FocusManagerContext context, out TUIElement nextVisualElement)
			where TUIElement : DependencyObject;

		/// <summary>
		/// Donne le focus à l'élément.
		/// </summary>
		/// <returns>true si l'élément a le focus.</returns>
		public abstract bool Focus(DependencyObject visualElement);
	}
}
