using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.Restitutions.Editions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe représentant les informations éditables de la feuille de travail
	/// </summary>
	[DataContract()]
	public class InfoVersionFeuilTrvEdition
	{
		/// <summary>
		/// Obtient ou définit l'identifiant de la version de la feuille de travail
		/// </summary>
		[DataMember()]
		public Guid VersionId { get; set; }

		/// <summary>
		/// Obtient ou définit le type de forme de la feuille de travail a ditter
		/// </summary>
		[DataMember()]
		public TypeForme TypeEdition { get; set; }

		/// <summary>
		/// Obtient ou définit les critères de l'editions
		/// </summary>
		[DataMember()]
		public byte[] Criteres { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la forme édité
		/// </summary>
		[DataMember()]
		public IdentificationForme Forme { get; set; }
	}
}
