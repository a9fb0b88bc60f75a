using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe représentant l'état d'activation de la feuille de travail
	/// </summary>
	[DataContract()]
	public class ActivationFeuilTrv
	{
		/// <summary>
		/// Obtient ou définit le domaine d'activation.
		/// </summary>
		[DataMember(Name = "A")]
		public int DomaineActivationId { get; set; }

		/// <summary>
		/// Obtient ou définit si on est actif sur le domaine.
		/// </summary>
		[DataMember(Name = "B")]
		public bool EstActifSurDomaine { get; set; }
	}
}
