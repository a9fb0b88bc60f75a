using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.CFGIP.Common.Executable
{
	/// <summary>
	/// Classe des informations de progression liées à l'exécution d'un traitement.
	/// </summary>
	[DataContract]
	public class ProgressionTraitement
	{
		/// <summary>
		/// Identifiant unique du traitement en cours d'exécution.
		/// </summary>
		[Key]
		[DataMember]
		public Guid IdTraitement { get; set; }

		/// <summary>
		/// Avancement du traitement en pourcentage (entre 0 et 100).
		/// </summary>
		[DataMember]
		public int Pourcentage { get; set; }

		/// <summary>
		/// Etat d'exécution du traitement.
		/// </summary>
		[DataMember]
		public EtatTraitement Etat { get; set; }

		/// <summary>
		///	Détail du traitement.
		/// </summary>
		[DataMember]
		public string Detail { get; set; }
	}
}
