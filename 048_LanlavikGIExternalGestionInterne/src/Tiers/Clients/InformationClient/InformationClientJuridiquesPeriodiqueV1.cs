using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	public class InformationClientJuridiquesPeriodiqueV1
	{
		/// <summary>
		/// Non-nullable key of the periodic row; a missing value becomes DateTime.MinValue.
		/// </summary>
		public DateTime DateDebutExercice
		{
			get;
			set;
		}

		public decimal? CapitalSocialDebutExercice
		{
			get;
			set;
		}

		public decimal? CapitalSocialFinExercice
		{
			get;
			set;
		}

		public int? NombreAssociesPersonnesMoralesDebutExercice
		{
			get;
			set;
		}

		public int? NombreAssociesPersonnesMoralesFinExercice
		{
			get;
			set;
		}

		public int? NombreAssociesPersonnesPhysiquesDebutExercice
		{
			get;
			set;
		}

		public int? NombreAssociesPersonnesPhysiquesFinExercice
		{
			get;
			set;
		}

		public decimal? NombreDroitsVoteDebutExercice
		{
			get;
			set;
		}

		public decimal? NombreDroitsVoteFinExercice
		{
			get;
			set;
		}

		public decimal? NombrePartsDebutExercice
		{
			get;
			set;
		}

		public decimal? NombrePartsFinExercice
		{
			get;
			set;
		}

		public decimal? ValeurPartDebutExercice
		{
			get;
			set;
		}

		public decimal? ValeurPartFinExercice
		{
			get;
			set;
		}

		public InformationClientJuridiquesPeriodiqueV1()
		{
		}
	}
}
