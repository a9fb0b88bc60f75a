using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Only ChargerExerciceParId takes a dossier id. The date lookup takes none, so the filter
    /// alone decides which dossier and structure it searches, and a date can match different
    /// exercises depending on the filter passed.
    /// </summary>
    public interface IFournisseurDonneesExercice
    {
        /// <summary>
        /// Recherche un exercice contenant une date par rapport à un intervalle de date spécifié :
        /// - debut et fin d'année normale (parfois appelée "civile",c'est-à-dire débutant le 1er janvier et se finissant le 31 Décembre)
        /// - debut et fin de situation
        /// - debut et fin d'exercice
        /// Contrairement à la méthode ChargerExerciceParId de cette même interface, la méthode présente ici
        /// applique un filtre de structure pour charger les données
        /// </summary>
        /// <param name="filtre">Filtre de période</param>
        /// <param name="dateExo">Date comprise dans l'exercice recherché.</param>
        BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo);

        /// <summary>
        /// Charge toutes les informations d'un exercice comprenant :
        /// - debut et fin d'année normale (parfois appelée "civile",c'est-à-dire débutant le 1er janvier et se finissant le 31 Décembre)
        /// - debut et fin de situation
        /// - debut et fin d'exercice
        /// L'exercice est identifié pour le dossier spécifié par l'identifiant du dossier et de l'exercice sans aucun filtre de structure
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice chargé</param>
        BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId);
    }
}
