using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Administrations
{

	/// <summary>
	/// Décfinition du message (header) à envoyé au flux de connexion les hstoriques
	/// </summary>
	[MessageContract]
	public class ParamExportHistoriqueStream : ParametersBase
	{
		/// <summary>
		/// Donne ou défini la date de début.
		/// </summary>
		[MessageHeader]
		public DateTime DateDebut { get; set; }

		/// <summary>
		/// Donne ou défini la date de fin.
		/// </summary>
		[MessageHeader]
		public DateTime DateFin { get; set; }

		/// <summary>
		/// Donne ou défini le code du domaine
		/// </summary>
		[MessageHeader]
		public int DomaineId { get; set; }

		/// <summary>
		/// Donne ou défini la liste des code de dossier 
		/// </summary>
		[MessageHeader]
		public List<string> ListeCodeDossier { get; set; }

		/// <summary>
		/// Donne ou défini le nom de l'utilisateur
		/// </summary>
		[MessageHeader]
		public string NomUtilisateur { get; set; }

		/// <summary>
		/// Donne ou défini le prénom de l'utilisateur 
		/// </summary>
		[MessageHeader]
		public string PrenomUtilisateur { get; set; }

		/// <summary>
		/// Defini ou donne la liste des Module Id sélectionnés
		/// </summary>
		[MessageHeader]
		public List<int> ListeModuleId { get; set; }
	}
}
