using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Filtres de la consultation des emprunts.
    /// </summary>
    [DataContract]
    public class FiltresConsultationEmprunt
    {
        /// <summary>
        /// Catégories d'emprunts retenues ; la liste est créée vide.
        /// </summary>
        public FiltresConsultationEmprunt()
        {
            Categories = new List<EnumCategorieEmprunt>();
        }

        /// <summary> Premier compte retenu. </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary> Dernier compte retenu. </summary>
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary> Début de la période consultée. </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary> Fin de la période consultée. </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary> Fin de l'exercice de référence. </summary>
        [DataMember]
        public DateTime DateFinExerciceReference { get; set; }

        /// <summary> Catégories d'emprunts retenues. </summary>
        [DataMember]
        public List<EnumCategorieEmprunt> Categories { get; set; }

        /// <summary> Stade de remboursement retenu. </summary>
        [DataMember]
        public EnumStadeRemboursementEmprunt StadeRemboursement { get; set; }

        /// <summary> Consultation en simulation. </summary>
        [DataMember]
        public bool Simulation { get; set; }
    }
}
