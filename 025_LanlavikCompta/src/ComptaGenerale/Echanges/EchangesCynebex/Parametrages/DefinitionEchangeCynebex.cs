using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    /// <summary>
    /// Holds the settings for an Cynebex exchange: the file types to process, the fiscal year bounds
    /// and code, the fiscal year ids to extract, and the revision data. The class checks none of
    /// these values.
    /// </summary>
    public class DefinitionEchangeCynebex : DefinitionEchangeBase
    {
        #region Propriétés

        /// <summary>
        /// Liste des types de fichiers à traiter parmi les différentes entités d'échanges Cynebex.
        /// </summary>
        public List<TypeFichierATraiterEchangeCynebex> ListeTypeFichierATraiter { get; set; }

        /// <summary>
        /// La Date de début de l'exercice
        /// </summary>
        public DateTime DateDebutExercice { get; set; }

        /// <summary>
        /// La Date de fin de l'exercice
        /// </summary>
        public DateTime DateFinExercice { get; set; }

        /// <summary>
        /// Le code de l'exercice
        /// </summary>
        public int CodeExercice { get; set; }

        /// <summary>
        /// La liste des Ids d'exercices à extraire pour le traitement.
        /// </summary>
        public List<Guid> ListeExerciceId { get; set; }

        /// <summary>
        /// La date de révision de la dernière modification
        /// </summary>
        public DateTime DateRevision { get; set; }

        /// <summary>
        /// L'Id de l'utilisateur à l'origine de la modification.
        /// </summary>
        public Guid UtilisateurId { get; set; }


        /// <summary>
        /// Date du tableau d'activité
        /// </summary>
        public DateTime DateTableauActivite { get; set; }
        #endregion
    }
}
