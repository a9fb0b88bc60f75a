using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Entité : InformationClientAssociesPeriodique
	/// </summary>
	public class InformationClientAssociesPeriodique
	{
		#region propriétés
		/// <summary>
		/// Date de début de l'exercice
		/// </summary>
		public DateTime DateDebutExercice { get; set; }

		/// <summary>
		/// Nombre de droits de vote
		/// </summary>
		public decimal? NombreDroitsVote { get; set; }

		/// <summary>
		/// Nombre de parts dans le capital de la société
		/// </summary>
		public decimal? NombrePartsActions { get; set; }

		/// <summary>
		/// Pourcentage détenu en nue-propriété
		/// </summary>
		public decimal? NuePropriete { get; set; }

        /// <summary>
        /// Pourcentage détenu en usufruit
        /// </summary>
        public decimal? Usufruit { get; set; }

        #endregion
	}
}
