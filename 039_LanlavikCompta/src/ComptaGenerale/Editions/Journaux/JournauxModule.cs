using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Journaux
{
	/// <summary>
	/// Module des éditions des journaux.
	/// </summary>
	public class JournauxModule : TypeEditionModuleBase<JournauxModule, CriteresEditionJournaux, CriteresEditionJournauxView>
	{
		/// <summary>
		/// Initialise les critères passés en paramètre avec les valeurs par défaut.
		/// </summary>
		/// <param name="criteres">Les critères à initialiser.</param>
		public override void InitializeDefaultCriteres(CriteresEditionJournaux criteres)
		{
			// The criteria object is filled in place by the shared rules, so the defaults for
			// journal reports live there rather than in this module.
			Editions.CriteresEditionRules.ObtenirCriteresJournauxParDefaut(criteres);
		}
	}
}
