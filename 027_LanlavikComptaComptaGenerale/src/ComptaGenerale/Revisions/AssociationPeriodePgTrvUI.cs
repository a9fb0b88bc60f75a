using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Cette classe permet de stocker les associations pour une periode de dossier entre un programmet de travail défini sur la référence du dossier et un programme de travail crée sur le dossier
	/// </summary>
	public class AssociationPeriodePgTrvUI
	{
        /// <summary>
        /// key.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

		/// <summary>
		/// Identifiant fonctionnel d'une période de dossier
		/// </summary>
		public Guid PeriodeId { get; set; }

		/// <summary>
		/// Identifiant évolutif d'un programme de travail
		/// </summary>
		public Guid VerPrgTrvId { get; set; }

		/// <summary>
		/// Vrai si le progamme de travail reste associé à la période lors de l'exportation vers d'autres dossiers
		/// </summary>
		public bool EstContinuerAvecProgTrv { get; set; }

		/// <summary>
		/// Contructeur par défaut
		/// </summary>
		public AssociationPeriodePgTrvUI()
		{
		}
		
	}
}
