using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe représentant les propriétés de la branche de feuille de travail
	/// </summary>
	[DataContract()]
	public class BrancheFeuilTrvProp
	{
		/// <summary>
		/// Obtient ou définit l'id de la branche
		/// </summary>
		[DataMember]
		public Guid BrancheId { get; set; }

		/// <summary>
		/// Obtient ou définit l'origine de la branche
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail CaracteristiqueOrigineId { get; set; }

		/// <summary>
		/// Obtient ou définit le code de la feuille de travail
		/// </summary>
		[DataMember()]
		public string CodeFeuilTrv { get; set; }

		/// <summary>
		/// Obtient ou définit si on est actif sur le domaine.
		/// </summary>
		[DataMember()]
		public bool EstActifActuAuto { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de l'import de la balance après actualisation
		/// </summary>
		[DataMember()]
		public bool EstActifImportBalanceApresActu { get; set; }

		/// <summary>
		/// Obtient ou définit l'activartion de l'importation de la balance avant l'actualisation
		/// </summary>
		[DataMember()]
		public bool EstActifImportBalanceAvantActu { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de la prise des grands livres.
		/// </summary>
		[DataMember()]
		public bool EstActifImportGLAuto { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des reprises des soldes N-1
		/// </summary>
		[DataMember()]
		public bool EstActifRepriseN1 { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de l'impression sur la feuille imprimable
		/// </summary>
		[DataMember()]
		public bool EstNonImprimable { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on active la feuille de travail par défaut.
		/// </summary>
		[DataMember()]
		public FeuilTrvActionDefaut? FeuilTrvActionDefautId { get; set; }

		/// <summary>
		/// Obtient ou définit l'id de l'entité association feuille de travail
		/// </summary>
		[DataMember()]
		public Guid FeuilTrvId { get; set; }

		/// <summary>
		/// Obtient ou définit l'id fonctionnel de la ffeuille de travail associée à la branche
		/// </summary>
		[DataMember()]
		public Guid IdFonctionnelFeuilTrv { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du périmètre
		/// </summary>
		[DataMember()]
		public Guid PerimetreId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version
		/// </summary>
		[DataMember()]
		public Guid ProgTrvVersionId { get; set; }

		/// <summary>
		/// Obtient ou définit le type de la feuille de travail
		/// </summary>
		[DataMember()]
		public TypeFeuilTrv TypeFeuille { get; set; }
	}
}
