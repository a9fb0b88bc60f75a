using System;

namespace Lanlavik.CFGIP.Common.Merger
{
	/// <summary>
	/// Mode du merge des fichers XML.
	/// </summary>
	[Flags]
	public enum ModeMerge
	{
		/// <summary>
		/// Ajouter la balise si elle existe.
		/// </summary>
		Ajout = 1,

		/// <summary>
		/// Supprimer la balise si elle existe.
		/// </summary>
		Suppression = 2,

		/// <summary>
		/// Modifier la balise si elle existe.
		/// </summary>
		Modification = 4
	}
}
