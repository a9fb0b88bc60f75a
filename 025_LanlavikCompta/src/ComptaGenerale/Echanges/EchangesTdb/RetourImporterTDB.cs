using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente le retour de l'importation de tableaux de bord.
	/// </summary>
	[MessageContract]
	public class RetourImporterTDB : ResponseBase
	{
		/// <summary>
		/// Identifiant du rapport de traitement.
		/// </summary>
		[MessageHeader]
		public Guid IdRapportTraitement { get; set; }
	}
}
