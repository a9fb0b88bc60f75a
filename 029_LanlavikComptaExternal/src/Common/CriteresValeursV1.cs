using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Critères de sélection des valeurs de dictionnaires
    /// </summary>
    [DataContract]
    public class CriteresValeursV1
    {
        /// <summary>
        /// Exercices
        /// </summary>
        [DataMember]
        public List<Guid> Exercices { get; set; }

        /// <summary>
        /// Dossiers
        /// </summary>
        [DataMember]
        public List<Guid> Dossiers { get; set; }

        /// <summary>
        /// Associés
        /// </summary>
        [DataMember]
        public List<Guid> Associes { get; set; }

        /// <summary>
        /// Utilisateurs
        /// </summary>
        [DataMember]
        public List<Guid> Utilisateurs { get; set; }

        /// <summary>
        /// Activités
        /// </summary>
        [DataMember]
        public List<string> Activites { get; set; }

        /// <summary>
        /// Indices
        /// </summary>
        [DataMember]
        public List<int> Indices { get; set; }

        /// <summary>
        /// Subdivisions
        /// </summary>
        [DataMember]
        public List<string> Subdivisions { get; set; }

        /// <summary>
        /// Types d'écriture
        /// </summary>
        [DataMember]
        public List<TypeEcritureV1> TypesEcriture { get; set; }
    }
}
