using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe MemoUI :
	/// Entité UI de Memo
	/// </summary>
	public class MemoUI
	{
		/// <summary>
		/// Identifiant du Memo venant par exemple du module "Programme de travail
		/// </summary>
		[Key]
		public Guid Key { get; set; }

		/// <summary>
		/// Le contenu du Memo
		/// </summary>
		public string Contenu { get; set; }
	}
}
