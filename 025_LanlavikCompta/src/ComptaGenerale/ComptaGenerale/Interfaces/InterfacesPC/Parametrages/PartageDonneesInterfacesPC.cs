using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Classe servant de transporteur de données entre les différentes couches de l'EXE Imports Plan Comptable Étalon.
	/// </summary>
	public class PartageDonneesInterfacesPC
	{
		/// <summary>
		/// Accesseur indiquant si le fichier est un fichier avec les informations Étalon (sans FK de tables).
		/// </summary>
		public bool EstFichierAvecInfosEtalon { get; set; }

		/// <summary>
		/// Accesseur indiquant la liste des numéros de colonnes à utiliser pour la vérification d'existence.
		/// </summary>
		public List<int> ListeNumeroColonnePresenteFichier { get; set; }
	}
}
