using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Statistiques des écritures d'un exercice d'un dossier.
    /// </summary>
    [DataContract]
    public class StatistiquesEcritureExo
    {
        /// <summary> Code du dossier. </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary> Libellé du dossier. </summary>
        [DataMember]
        public string LibelleDossier { get; set; }

        /// <summary> Collaborateur responsable du dossier. </summary>
        [DataMember]
        public string CollaResponsable { get; set; }

        /// <summary> Date de fin de l'exercice. </summary>
        [DataMember]
        public DateTime DateFinExo { get; set; }

        /// <summary> Nombre de jours de l'exercice. </summary>
        [DataMember]
        public int NbJoursExo { get; set; }

        /// <summary> L'exercice est clos. </summary>
        [DataMember]
        public bool EstExoClos { get; set; }

        /// <summary> Nombre d'écritures. </summary>
        [DataMember]
        public int NbEcri { get; set; }

        /// <summary> Nombre de mouvements. </summary>
        [DataMember]
        public int NbMvt { get; set; }

        /// <summary> Nombre moyen de mouvements par écriture. </summary>
        [DataMember]
        public decimal NbMvtMoyen { get; set; }

        /// <summary> Pourcentage d'écritures automatiques. </summary>
        [DataMember]
        public decimal PrcEcriAuto { get; set; }

        /// <summary> Taux de reconnaissance automatique des relevés bancaires. </summary>
        [DataMember]
        public decimal TauxRecoRelBanAuto { get; set; }

        /// <summary> Nombre d'écritures par provenance. </summary>
        [DataMember]
        public Dictionary<ProvenanceEcriture, int> ProvenancesEcritures { get; set; }

        /// <summary> Nombre de lignes de relevés bancaires validées. </summary>
        [DataMember]
        public int NbLigneRelBanValide { get; set; }

        /// <summary> Nombre de lignes de relevés bancaires non validées. </summary>
        [DataMember]
        public int NbLigneRelBanNonValide { get; set; }
    }
}
