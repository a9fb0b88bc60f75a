using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
	/// <summary>
	/// Classe fournisseur de données pour Cynebex
	/// </summary>
	public interface IFournisseurDonneesEchangeCynebex
	{
		/// <summary>
		/// Méthode pour effectuer une recherche des données de compte pour CynebexCloud
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="noCompte">noCompte considérer</param>
		/// <param name="exerciceId">Id de l'exercice considérer</param>
		/// <param name="tailleCompteDossier">Taille de compte du dossier</param>
		/// <param name="niveauContenuCompte">niveau de contenu d'un compte</param>
		/// <returns>Compte</returns>
		BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, string noCompte, int tailleCompteDossier, NiveauContenuCompte niveauContenuCompte);

		/// <summary>
		/// Méthode pour effectuer une recherche des données de compte pour CynebexCloud en ramenant l'ID du compte uniquement
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="noCompte">noCompte considérer</param>
		/// <param name="tailleCompteDossier">Taille de compte du dossier</param>
		/// <returns>L'ID du compte</returns>
		BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string noCompte, int tailleCompteDossier);

		/// <summary>
		/// Méthode pour effectuer une recherche des données de Rapprochement pour CynebexCloud
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <returns>Liste des Rapprochements qui matchent</returns>
		BusinessResult<List<Rapprochement>> ChargerListeRapprochement(Guid dossierId);

		/// <summary>
		/// Charge la liste des rapprochements par leurs Ids
		/// </summary>
		/// <param name="dossierId">Id du dossier chargé</param>
		/// <param name="listeRapprochementId">Liste des Ids des rapprochements à récupérer</param>
		/// <returns>Liste des Rapprochements qui matchent</returns>
		BusinessResult<List<Rapprochement>> ChargerListeRapprochement(Guid dossierId, List<Guid> listeRapprochementId);

		/// <summary>
		/// Méthode pour effectuer une recherche des données de LibelleAutomatique pour CynebexCloud
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <returns>Liste des LibelleAutomatiques qui matchent</returns>
		BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutomatique(Guid dossierId);

		/// <summary>
		/// Méthode pour effectuer une recherche des données de LibelleAutomatique pour CynebexCloud
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <returns>Liste des LibelleAutomatiques qui matchent</returns>
		[System.Obsolete("Méthode déplacée dans le nouvel email, pour éviter la duplication. Utilise ChargerListeLibelleAutomatique")]
		BusinessResult<List<LibelleAutomatique>> DonnerListeLibelleAutomatique(Guid dossierId);

	}
}
