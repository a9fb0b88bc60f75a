/*
 * Carries a domain id, a company id and the start and end dates of an exercise to initialise; it
 * stores values only and checks none of them.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Tiers;

	/// <summary>
	/// Propriétés des différents fournisseurs à initialiser
	///  ExerciceFournisseur
	/// </summary>
	public class ParamFournInitExercice
	{
		public int DomaineId { get; set; }

		public Guid EntrepriseId { get; set; }

		public DateTime DtDebutExo { get; set; }

		public DateTime DtFinExo { get; set; }
	}
}
