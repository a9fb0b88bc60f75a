using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Entité : InformationClientJuridiquesPeriodique
	/// </summary>
	public class InformationClientJuridiquesPeriodique
	{
		#region propriétés

		/// <summary>
		/// Date de début de l'exercice
		/// </summary>
		public DateTime DateDebutExercice { get; set; }

		/// <summary>
		/// Nombre d'associés personnes morales début exercice
		/// </summary>
		public int? NombreAssociesPersonnesMoralesDebutExercice { get; set; }

		/// <summary>
		/// Nombre d'associés personnes morales fin exercice
		/// </summary>
		public int? NombreAssociesPersonnesMoralesFinExercice { get; set; }

		/// <summary>
		/// Nombre d'associés personnes physiques début exercice
		/// </summary>
		public int? NombreAssociesPersonnesPhysiquesDebutExercice { get; set; }

		/// <summary>
		/// Nombre d'associés personnes physiques fin exercice
		/// </summary>
		public int? NombreAssociesPersonnesPhysiquesFinExercice { get; set; }

		/// <summary>
		/// Nombre de droits de vote début exercice
		/// </summary>
		public decimal? NombreDroitsVoteDebutExercice { get; set; }

		/// <summary>
		/// Nombre de droits de vote fin exercice
		/// </summary>
		public decimal? NombreDroitsVoteFinExercice { get; set; }

		/// <summary>
		/// Nombre de parts début exercice
		/// </summary>
		public decimal? NombrePartsDebutExercice { get; set; }

		/// <summary>
		/// Nombre de parts fin exercice
		/// </summary>
		public decimal? NombrePartsFinExercice { get; set; }

		/// <summary>
		/// Valeur nominale d'une part début exercice
		/// </summary>
		public decimal? ValeurPartDebutExercice { get; set; }

		/// <summary>
		/// Valeur nominale d'une part fin exercice
		/// </summary>
		public decimal? ValeurPartFinExercice { get; set; }

		/// <summary>
		/// Montat du capital social début exercice
		/// </summary>
		public decimal? CapitalSocialDebutExercice { get; set; }

		/// <summary>
		/// Montant du capital social fin exercice
		/// </summary>
		public decimal? CapitalSocialFinExercice { get; set; }

		#endregion
	}
}
