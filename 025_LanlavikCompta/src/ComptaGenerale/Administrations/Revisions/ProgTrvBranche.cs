using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Une branche de programme de travail.
	/// </summary>
	[DataContract()]
	public class ProgTrvBranche : IProgTrvBranche
	{
		#region membres de IProgTrvBranche

		/// <summary>
		/// Id fonctionnel de la branche parent
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelParent { get; set; }

		/// <summary>
		/// Id fonctionnel de la branche précédente
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelPrecedent { get; set; }

		/// <summary>
		/// Id fonctionnel de la branche
		/// </summary>
		[DataMember()]
		public Guid IdFonctionnel { get; set; }

		#endregion

		/// <summary>
		/// Obtient ou définit le domaine de la branche de version
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit l'id de la branche de version
		/// </summary>
		[DataMember()]
		[Key()]
		public Guid Id { get; set; }

		/// <summary>
		/// Obtient ou définit le performètre de la branche
		/// </summary>
		[DataMember()]
		public Guid PerimetreId { get; set; }

		/// <summary>
		/// Obtient ou définit l'id du programme de travail version associé à cette branche
		/// </summary>
		[DataMember()]
		public Guid ProgTrvVersionId { get; set; }

		/// <summary>
		/// Obtient ou définit les caractéristiques de la branche.
		/// </summary>
		[DataMember()]
		public ProgTrvBrancheCaracteristique CaracteristiquesBranche { get; set; }

		/// <summary>
		/// Obtient ou définit le type de branche du programme de travail.
		/// </summary>
		[DataMember()]
		public ProgTrvBrancheType TypeBranche { get; set; }
	}
}
