using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    /// <summary>
    /// Operations for changing an exercise's state. The exercise and the dossier are loaded
    /// separately, which matches the validator taking both. ObtenirExerciceOuvertLePlusRecent
    /// returns an Exercice and MettreAJourExerciceParDefaut takes one, not an id, so the most
    /// recent open exercise can be set as default after a state change.
    /// </summary>
    public interface IGestionnaireModificationEtatExercice
    {
        /// <summary>
        /// Charge l'exercice à modifier
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <param name="idExercice">Id de l'exercice à modifier</param>
        /// <returns>Le résultat de la recherche d'exercice</returns>
        BusinessResult<Exercice> ChargerExercice(Guid idDossier, Guid idExercice);

        /// <summary>
        /// Charge le dossier
        /// </summary>
        /// <param name="idDossier">Id du dossier à charger</param>
        /// <returns>Le résultat de la recherche de dossier</returns>
        BusinessResult<Dossier> ChargerDossier(Guid idDossier);

        /// <summary>
        /// Modifie l'état de l'exercice
        /// </summary>
        /// <param name="idDossier">Id du dossier auquel appartient l'exercice</param>
        /// <param name="idExercice">Id de l'exercice dont il faut modifier l'état</param>
        /// <param name="etat">Etat à modifier</param>
        /// <returns>Le résultat de la modification d'état</returns>
        BusinessResult ModifierEtatExercice(Guid idDossier, Guid idExercice, EtatExercice etat);

        /// <summary>
        /// Recherche l'exercice ouvert le plus récent
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <returns>Le résultat de la recherche d'exercice</returns>
        BusinessResult<Exercice> ObtenirExerciceOuvertLePlusRecent(Guid idDossier);

        /// <summary>
        /// Met à jour l'exercice par défaut
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <param name="exercice">Exercice à enregistrer</param>
        BusinessResult MettreAJourExerciceParDefaut(Guid idDossier, Exercice exercice);
    }
}
