namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	using System;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

	/// <summary>
	/// Contexte exposé par les modules de saisie d'un scénario d'actualisation aux vues qu'ils portent.
	/// </summary>
	public interface IScenarioActualisationEtalonModuleBase
	{
		/// <summary>
		/// Identifiant du domaine sélectionné a l'ouverture du module.
		/// </summary>
		int DomaineId { get; }

		/// <summary>
		/// Identifiant du dossier sélectionné a l'ouverture du module.
		/// </summary>
		Guid DossierId { get; }

		/// <summary>
		/// Identifiant du périmètre du domaine sélectionné a l'ouverture du module.
		/// </summary>
		Guid PerimetreId { get; }

		/// <summary>
		/// Dossier liée à l'entreprise en cours.
		/// </summary>
		Dossier DossierCourant { get; }
	}
}
