using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe définissant le mapping des champs d'une colonne de l'export.
	/// </summary>
	[DataContract]
	public class Colonne
	{
		/// <summary>
		/// Domaine de la colonne.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Interface de la colonne.
		/// </summary>
		[DataMember]
		public Guid InterfaceId { get; set; }

		/// <summary>
		/// Segment de la colonne.
		/// </summary>
		[DataMember]
		public Guid SegmentId { get; set; }

		/// <summary>
		/// Identifiant unique du mapping.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Type de colonne.
		/// </summary>
		[DataMember]
		public TypeCol TypeCol { get; set; }

		/// <summary>
		/// Modèle du fichier à importer.
		/// </summary>
		[DataMember]
		public TypeInterface TypeInterface { get; set; }

		/// <summary>
		/// Ordre brut de la colonne à importer.
		/// </summary>
		[DataMember]
		public int OrdreBrut { get; set; }

		/// <summary>
		/// Nombre de décimales à tronquer dans la valeur de la colonne au cours du transfert.
		/// </summary>
		[DataMember]
		public short? NbDecimal { get; set; }

		/// <summary>
		/// Format d'entrée de la date.
		/// </summary>
		[DataMember]
		public string FormatDate { get; set; }

		/// <summary>
		/// Formule à appliquer.
		/// </summary>
		[DataMember]
		public string FormuleTexte { get; set; }

		/// <summary>
		/// Indique si l'on supprime les espaces de la valeur.
		/// </summary>
		[DataMember]
		public bool EstSupprEspaces { get; set; }

		/// <summary>
		/// Valeur d'indicateur
		/// </summary>
		[DataMember]
		public string FlagIndicateurVrai { get; set; }

		/// <summary>
		/// Ordre de concatenation
		/// </summary>
		[DataMember]
		public int? OrdreConcatenation { get; set; }

		/// <summary>
		/// Indique la position de début d'une impression sur colonne fixe.
		/// </summary>
		[DataMember]
		public int? PositionDebutColonneFixe { get; set; }

		/// <summary>
		/// Accesseur sur le séparateur de millier.
		/// </summary>
		[DataMember]
		public string SeparateurMillier { get; set; }

		/// <summary>
		/// Accesseur sur le séparateur décimal.
		/// </summary>
		[DataMember]
		public string SeparateurDecimal { get; set; }
	}
}
