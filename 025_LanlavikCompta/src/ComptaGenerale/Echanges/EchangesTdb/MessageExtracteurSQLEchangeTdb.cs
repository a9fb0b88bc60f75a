using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente le message envoyé aux extracteurs.
	/// </summary>
	public class MessageExtracteurSQLEchangeTdb
	{
		/// <summary>
		/// Maps a perimeter id to a label; the shown code neither fills nor reads this map.
		/// </summary>
		public Dictionary<Guid, string> DicoLibellePerimetre { get; set; }
	}
}
