using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary>
	/// Représente les données passées aux événements liés à l'entité <see cref="T:Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite" />.
	/// </summary>
	public class FonctionnaliteEventArgs : EventArgs
	{
		/// <summary>
		/// Contient une fonctionnalité
		/// </summary>
		public Fonctionnalite Fonctionnalite { get; set; }

		/// <summary>
		/// Constructeur d'arguments EventArgs sur la classe Fonctionnalite
		/// </summary>
		/// <param name="fonctionnalite">Fonctionnalité à passer en argument</param>
		public FonctionnaliteEventArgs(Fonctionnalite fonctionnalite)
		{
			// The feature is deep-copied so that event handlers cannot change the entity held by
			// the tree.
			Fonctionnalite = CloneableManager.DeepCopy(fonctionnalite);
		}
	}
}
