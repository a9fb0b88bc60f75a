using System.Runtime.Serialization;
using Lanlavik.Data.Deployment;

namespace Lanlavik.CFGIP.Common.Updater
{
	/// <summary>
	/// Classe contenant les éléments pour une mise à jour du logiciel.
	/// </summary>
	[DataContract]
	public class ParamUpdate
	{
		/// <summary>
		/// Chemin vers le fichier de l'update.
		/// </summary>
		[DataMember]
		public string NomFichier { get; set; }

		/// <summary>
		/// Titre de l'update.
		/// </summary>
		[DataMember]
		public string Titre { get; set; }

		/// <summary>
		/// Type de méthode de souscription de l'update pour envoi vers Click Once.
		/// </summary>
		[DataMember]
		public string Extension { get; set; }

		/// <summary>
		/// Niveau minimum requis pour effectuer l'update.
		/// </summary>
		[DataMember]
		public SetupUpdateLevel Niveau { get; set; }

		/// <summary>
		/// Description associée à l'update.
		/// </summary>
		[DataMember]
		public SetupDescription Description { get; set; }
	}
}
