using Lanlavik.Data;
using System.Windows;

namespace Lanlavik.Windows.Prototype
{
	/// <summary>
	/// Classe ModuleHelper permetant d'avoir accés au module par le Proto en un UIModule passer en paramètre
	/// </summary>
	public static class ModuleHelper
	{
        /// <summary>
        /// Fonction d'envoi de donnée dun Module à un autre
        /// </summary>
        /// <typeparam name="T">Type de l'object à envoyer</typeparam>
        /// <param name="value">Valeur de l'object à envoyer</param>
        /// <returns>Value en T </returns>
        public static T DonneModule<T>(object value) where T : class
        {
            // Walks up from a view-model or a UI element until it finds an object of type T, and
            // returns null if none is found.
            if (value == null)
                return null;

            if (value is T)
                return value as T;

            // Bindable child objects are followed through their Owner, so a nested object still
            // reaches its module.
            OwnedBindableObjectBase ob = value as OwnedBindableObjectBase;

            if (ob != null)
                return DonneModule<T>(ob.Owner);

            // UI elements are followed through their DataContext, which lets a control find the
            // module it is bound to.
            FrameworkElement ui = value as FrameworkElement;

            if (ui != null)
                return DonneModule<T>(ui.DataContext);

            return null;
        }


	}
}
