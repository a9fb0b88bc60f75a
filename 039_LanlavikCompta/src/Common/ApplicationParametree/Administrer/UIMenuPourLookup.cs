using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Menu paramétré tel que le présente la liste de choix des menus (identifiant, titre, type).
	/// </summary>
	public class UIMenuPourLookup
	{
		/// <summary>
		/// Identifiant du menu.
		/// </summary>
		[Key]
		public Guid Id { get; set; }

		/// <summary>
		/// Titre du menu.
		/// </summary>
		public string Titre { get; set; }

		/// <summary>
		/// Type du menu.
		/// </summary>
		public EnumTypeMenu TypeMenu { get; set; }
	}
}
