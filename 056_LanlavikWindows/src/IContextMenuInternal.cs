using System.Windows.Controls;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Contrôle qui construit son menu contextuel à la demande.
	/// </summary>
	public interface IContextMenuInternal
	{
		/// <summary>
		/// Menu contextuel interne du contrôle.
		/// </summary>
		ContextMenu ContextMenuInternal { get; }

		/// <summary>
		/// Construit le menu contextuel s'il ne l'est pas encore.
		/// </summary>
		void CheckBuildContextMenu();
	}
}
