using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Classe permettant de récupérer les informations d'aide d'une branche.
	/// </summary>
	public class ConsultationAideBrancheUI
	{

		#region Propriétés

        /// <summary>
        /// Id technique
        /// </summary>
        [Key]
        public Guid Key { get; set; }	
        /// <summary>
		/// Gets or sets the dossierid.
		/// </summary>
		/// <value>
		/// The dossierid.
		/// </value>
		public Guid DossierId { get; set; }

		/// <summary>
		/// Gets or sets the exerciceid.
		/// </summary>
		/// <value>
		/// The exerciceid.
		/// </value>
		public Guid ExerciceId { get; set; }

        /// <summary>
        /// Code de la branche
        /// </summary>
        public string CodeBranche { get; set; }

		/// <summary>
		/// Gets or sets the libellebranche.
		/// </summary>
		/// <value>
		/// The libellebranche.
		/// </value>
		public string LibelleBranche { get; set; }

		/// <summary>
		/// Gets or sets the aidebranche.
		/// </summary>
		/// <value>
		/// The aidebranche.
		/// </value>
		public string Aide { get; set; }

		/// <summary>
		/// Gets or sets the libellecomplementaire.
		/// </summary>
		/// <value>
		/// The libellecomplementaire.
		/// </value>
		public string LibelleComplementaire { get; set; }

        /// <summary>
        /// Identifiant de la période
        /// </summary>
        public Guid PeriodeId { get; set; }

		/// <summary>
		/// Identifiant fonctionnel d'une branche de programme de travail
		/// </summary>
		public Guid BrancheId { get; set; }

		/// <summary>
		/// Gets or sets the type branche.
		/// </summary>
		/// <value>
		/// The type branche.
		/// </value>
		public ProgTrvBrancheType TypeBranche { get; set; }

		#endregion

	}
}
