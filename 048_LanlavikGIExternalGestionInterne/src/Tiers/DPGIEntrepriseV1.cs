using System;
using System.Runtime.Serialization;
using Lanlavik.GI.External.GestionInterne.Tiers;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	/// <summary>
	///   Représente les informations Gestion Interne d'une entreprise. "Dans le dossier professionnel"
	/// </summary>
	[DataContract]
	public class DPGIEntrepriseV1
	{
		/// <summary>
		/// Obtient ou définit le code du groupe.
		/// </summary>
		[DataMember]
		public string CodeGroupe { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé du groupe.
		/// </summary>
		[DataMember]
		public string LibelleGroupe { get; set; }

		/// <summary>
		///   Obtient ou définit le code secteur.
		/// </summary>
		[DataMember]
		public string CodeSecteur { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du code secteur
		/// </summary>
		[DataMember]
		public string LibelleSecteur { get; set; }

		/// <summary>
		/// Obtient ou définit la date d'adhésion.
		/// </summary>
		[DataMember]
		public DateTime? DateAdhesion { get; set; }

		/// <summary>
		///   Obtient ou définit la date de l'attestation Frais Généraux
		/// </summary>
		[DataMember]
		public DateTime? DateAttestation { get; set; }

		/// <summary>
		/// Obtient ou définit le site auquel l'entreprise est rattachée.
		/// </summary>
		[DataMember]
		public DPSiteV1 Site { get; set; }
	}
}
