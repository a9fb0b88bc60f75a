using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale
{
	/// <summary>
	/// Classe qui contient la liste des couleurs utilisées pour représenter le compte résultat, le bilan ou les soldes intermédiaires de gestion
	/// </summary>
	public class GestionnaireCouleurIndicateurGraphique
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur de la classe <see cref="GestionnaireCouleurIndicateurGraphique"/>
		/// </summary>
		public GestionnaireCouleurIndicateurGraphique()
		{
			InitialiserListeCouleurHexadecimale();
		}

		#endregion

		#region Méthode

		/// <summary>
		/// Méthode permettant d'initialiser la liste des couleurs hexadecimal
		/// </summary>
		private void InitialiserListeCouleurHexadecimale()
		{
			// The order of enqueueing is the order in which indicators receive their colours.
			// Adding or removing an entry changes the cycle length and the colour every later
			// indicator gets.
			_listeCouleurHexadecimale = new Queue<string>();
			_listeCouleurHexadecimale.Enqueue("#a2e1e0"); // 1
			_listeCouleurHexadecimale.Enqueue("#fbcf95"); // 2
			_listeCouleurHexadecimale.Enqueue("#d3e6a2"); // 3
			_listeCouleurHexadecimale.Enqueue("#f49799"); // 4
			_listeCouleurHexadecimale.Enqueue("#e1c8ae"); // 5
			_listeCouleurHexadecimale.Enqueue("#afa7d1"); // 6
			_listeCouleurHexadecimale.Enqueue("#ffe390"); // 7
			_listeCouleurHexadecimale.Enqueue("#86b5b7"); // 8
			_listeCouleurHexadecimale.Enqueue("#9be7bb"); // 9
			_listeCouleurHexadecimale.Enqueue("#ffadad"); // 10
			_listeCouleurHexadecimale.Enqueue("#c1b6ae"); // 11
			_listeCouleurHexadecimale.Enqueue("#9896b4"); // 12
			_listeCouleurHexadecimale.Enqueue("#a1b1d7"); // 13
			_listeCouleurHexadecimale.Enqueue("#f7b198"); // 14
			_listeCouleurHexadecimale.Enqueue("#87b5b7"); // 15
			_listeCouleurHexadecimale.Enqueue("#ebbca8"); // 16
			_listeCouleurHexadecimale.Enqueue("#dc9fbb"); // 17
			_listeCouleurHexadecimale.Enqueue("#d9c67d"); // 18
			_listeCouleurHexadecimale.Enqueue("#bb94ac"); // 19
			_listeCouleurHexadecimale.Enqueue("#f7c37e"); // 20
			_listeCouleurHexadecimale.Enqueue("#91d1ac"); // 21
			_listeCouleurHexadecimale.Enqueue("#e98cae"); // 22
			_listeCouleurHexadecimale.Enqueue("#bba6a2"); // 23
			_listeCouleurHexadecimale.Enqueue("#b1b1d6"); // 24
		}

		/// <summary>
		/// Méthode permettant d'obtenir la prochaine couleur à utiliser dans le graphique
		/// </summary>
		/// <returns>La couleur attribuée à l'indicateur considéré</returns>
		public string ObtenirProchaineCouleurHexadecimale()
		{
			// Dequeue then re-enqueue rotates the queue, so colours come back in a fixed cycle:
			// the 25th call returns the first colour again. Each instance keeps its own position
			// in the cycle.
			string couleurChoisie = _listeCouleurHexadecimale.Dequeue();
			_listeCouleurHexadecimale.Enqueue(couleurChoisie);
			return couleurChoisie;
		}

		#endregion

		#region Variables

		private Queue<string> _listeCouleurHexadecimale;

		#endregion
	}
}
