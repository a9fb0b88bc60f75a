using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Rubrique regroupant des catégories de libellés automatiques.
    /// </summary>
    [DataContract]
    public class Rubrique
    {
        /// <summary> Identifiant technique. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant fonctionnel. </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Type de la rubrique. </summary>
        [DataMember]
        public TypeRubrique TypeRubrique { get; set; }

        /// <summary> La rubrique est supprimée. </summary>
        [DataMember]
        public bool EstSupprime { get; set; }

        /// <summary> Favori associé. </summary>
        [DataMember]
        public Favori Favori { get; set; }
    }
}
