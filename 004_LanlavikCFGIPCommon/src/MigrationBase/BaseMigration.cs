using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Classe Entities des informations d'avancement de migration d'une base
	/// </summary>
	[DataContract]
	public class BaseMigration
	{
		/// <summary>
		/// Nom de la base de données en cours de migration.
		/// </summary>
		[DataMember(Name = "A")]
		public string Nom { get; set; }

		/// <summary>
		/// Nom du domaine associé.
		/// </summary>
		[DataMember(Name = "B")]
		public string DomaineNom { get; set; }

		/// <summary>
		/// Etiquette de la version de la base.
		/// </summary>
		[DataMember(Name = "C")]
		public string Etiquette { get; set; }

		/// <summary>
		/// Vrai si la base a été déjà été convertie.
		/// </summary>
		[DataMember(Name = "D")]
		public bool DejaConvertie { get; set; }

		/// <summary>
		/// Vrai si l'étiquette de la base est identique à l'étiquette cible.
		/// </summary>
		[DataMember(Name = "E")]
		public bool EtiquetteDejaDefini { get; set; }

		/// <summary>
		/// Informations complémentaires relatives à la migration.
		/// </summary>
		[DataMember(Name = "F")]
		public string InformationsComplementaires { get; set; }
	}
}
