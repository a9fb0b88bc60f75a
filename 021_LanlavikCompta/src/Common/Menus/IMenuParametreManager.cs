using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Menus;

namespace Lanlavik.Compta.Common.Menus
{
	/// <summary>
	/// Interface de gestion des menus des paramètres
	/// </summary>
	public interface IMenuParametreManager
	{
		/// <summary>
		/// Opérations à exécuter sur l'ouverture de l'écran de préférence Étalon.
		/// </summary>
		void OuvrirEcranPreferenceEtalon();
	}
}
