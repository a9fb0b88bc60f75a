using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Filtre de chargement des journaux d'un exercice. Un filtre personnalisé remplace les filtres
    /// sur les classes d'écriture et les types de journaux.
    /// </summary>
    public class JournalQueryFilter
    {
        /// <summary> Identifiant du dossier. </summary>
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        public Guid ExerciceId { get; set; }

        /// <summary> Domaine de compta. </summary>
        public int? DomaineId { get; set; }

        /// <summary> Journaux mensuels ou non (null : tous). </summary>
        public bool? EstMensuel { get; set; }

        /// <summary> Classes d'écriture retenues (vide : toutes). </summary>
        public List<ClasseEcriture> ListeClassesEcriture { get; set; }

        /// <summary> Types de journaux retenus (vide : tous). </summary>
        public List<TypeJournal> ListeTypesJournaux { get; set; }

        /// <summary> Filtre personnalisé. </summary>
        public Func<Journal, bool> FiltrePersoLookup { get; set; }
    }
}
