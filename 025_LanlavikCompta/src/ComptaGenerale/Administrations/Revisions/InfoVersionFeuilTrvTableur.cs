using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les informations du tableur d'une version de feuille de travail.
	/// </summary>
	[DataContract()]
	public class InfoVersionFeuilTrvTableur
	{
		/// <summary>
		/// Vérifie si la version de feuille de travail est protégée
		/// </summary>
		[DataMember()]
		public bool EstProtege { get; set; }
		/// <summary>
		/// Vérifie si la version de feuille de travail est autorisee a ajouter des lignes
		/// </summary>
		[DataMember()]
		public bool EstAutoriseAjoutLigne { get; set; }

		/// <summary>
		/// Vérifie si la version de feuille de travail est autorisee a ajouer des feuilles
		/// </summary>
		[DataMember()]
		public bool EstAutoriseAjoutFeuille { get; set; }

		/// <summary>
		/// Obtient ou définit le tableur
		/// </summary>
		[DataMember()]
		public byte[] Tableur { get; set; }

		/// <summary>
		/// Liste des noms des dictionnaires utilisees dans le tableur </summary>
		[DataMember]
		public List<string> ListeDico { get; set; }
	}
}
