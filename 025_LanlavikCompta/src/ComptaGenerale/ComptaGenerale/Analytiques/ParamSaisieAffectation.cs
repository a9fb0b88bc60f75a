using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Paramètres de saisie des affectations analytiques d'une entité (compte, ...) sur un axe.
    /// </summary>
    [DataContract]
    public class ParamSaisieAffectation
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Identifiant de l'entité paramétrée. </summary>
        [DataMember]
        public Guid EntiteId { get; set; }

        /// <summary> Identifiant de l'axe. </summary>
        [DataMember]
        public Guid AxeId { get; set; }

        /// <summary> L'affectation est obligatoire en saisie. </summary>
        [DataMember]
        public bool EstAffectObligEnSaisie { get; set; }

        /// <summary> Arrêt sur la zone en saisie. </summary>
        [DataMember]
        public bool EstArretZoneSaisie { get; set; }

        /// <summary> La zone est visible. </summary>
        [DataMember]
        public bool EstZoneVisible { get; set; }

        /// <summary> Lignes d'affectation proposées. </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytique { get; set; }
    }
}
