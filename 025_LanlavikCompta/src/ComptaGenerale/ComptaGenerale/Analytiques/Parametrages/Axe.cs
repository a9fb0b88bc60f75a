using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Axe analytique d'un exercice.
    /// </summary>
    [DataContract]
    public class Axe
    {
        /// <summary> Identifiant de l'axe. </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember, Key]
        public Guid ExerciceId { get; set; }

        /// <summary> Code de l'axe. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Libellé de l'axe. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> L'axe est un axe de structure. </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary> Ordre de l'axe. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> Les mouvements sont affectables sur l'axe. </summary>
        [DataMember]
        public bool EstAffectableMvt { get; set; }

        /// <summary> Code de l'activité recevant le non affecté. </summary>
        [DataMember]
        public string CodeActiNonAffecte { get; set; }
    }
}
