using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Représente un élément de périmètre d'accès.
	/// </summary>
	[DataContract]
	public class Perimetre
	{
		/// <summary>
		/// Identifiant unique de l'entité.
		/// </summary>
		[Key]
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Identifiant du domaine.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Identifiant du dossier, nul si le périmètre n'associe pas un dossier spécifique.
		/// </summary>
		[DataMember]
		public Guid? DossierId { get; set; }

		/// <summary>
		/// Libellé du périmètre.
		/// </summary>
		[DataMember]
		public string Libelle { get; set; }

		/// <summary>
		/// Type de périmètre.
		/// </summary>
		[DataMember]
		public TypePerimetre TypePerimetreId { get; set; }

		/// <summary>
		/// Suffixe ajouté au nom de la base de données.
		/// </summary>
		[DataMember]
		public string Suffixe { get; set; }
	}
}
