using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente un paramètre leger de branche
	/// </summary>
	[DataContract()]
	public class ParamBrancheLeger
	{
		/// <summary>
		/// Domaine de l'objet liste
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Code de la branche du paramètre liste
		/// </summary>
		[DataMember()]
		public string CodeBranche { get; set; }

		/// <summary>
		/// Libellé de la branche du paramètre liste
		/// </summary>
		[DataMember()]
		public string LibelleBranche { get; set; }

		/// <summary>
		/// Code de la version du programme du paramètre liste
		/// </summary>
		[DataMember()]
		public string CodeProgTrv { get; set; }

		/// <summary>
		/// Numero de la version du paramètre liste
		/// </summary>
		[DataMember()]
		public string NumeroVersionProgTrv { get; set; }

		///<summary>
		/// Id fonctionnel de la branche parent
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelParent { get; set; }

		/// <summary>
		/// Id fonctionnel de la branche précédente
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelPrecedent { get; set; }

		///<summary>
		/// Identifiant de branche
		/// </summary>
		[DataMember()]
		[Key()]
		public Guid Id { get; set; }
	}
}
