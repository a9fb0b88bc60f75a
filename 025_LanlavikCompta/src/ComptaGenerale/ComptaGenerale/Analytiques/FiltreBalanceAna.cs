using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Filtre de la balance analytique.
    /// </summary>
    [MessageContract()]
    public class FiltreBalanceAna
    {
        /// <summary> Dossier. </summary>
        [MessageHeader()]
        public Guid DossierId { get; set; }

        /// <summary> Date de début. </summary>
        [MessageHeader()]
        public DateTime DateDebut { get; set; }

        /// <summary> Date de fin. </summary>
        [MessageHeader()]
        public DateTime DateFin { get; set; }

        /// <summary> Situation. </summary>
        [MessageHeader()]
        public Guid? SituationId { get; set; }

        /// <summary> Situation d'harmonisation. </summary>
        [MessageHeader()]
        public Guid? SituationHarmoId { get; set; }

        /// <summary> Premier compte. </summary>
        [MessageHeader()]
        public string CompteDebut { get; set; }

        /// <summary> Dernier compte. </summary>
        [MessageHeader()]
        public string CompteFin { get; set; }

        /// <summary> Activité (toutes si non renseignée). </summary>
        [MessageHeader()]
        public CodeActivite Activite { get; set; }

        /// <summary> Seulement les montants non affectés. </summary>
        [MessageHeader()]
        public bool EstActiviteNonAffecte { get; set; }

        /// <summary> Classes d'écritures retenues. </summary>
        [MessageHeader()]
        public List<ClasseEcriture> FiltreClasseEcriture { get; set; }
    }
}
