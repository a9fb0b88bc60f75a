/*
 * Data contract holding the list criteria for reading variable values: Guid lists select dossiers,
 * exercises, users and associates, string lists activities and subdivisions, and int and
 * TypeEcriture lists cover indices and entry types.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Critères de lecture des valeurs de variables : dossiers, exercices, utilisateurs, associés, activités, subdivisions, indices et types d'écriture.
    /// </summary>
    [DataContract]
    public class CriteresValeurs
    {
        /// <summary>
        /// No constructor fills these lists, so each one stays null until a caller assigns it.
        /// </summary>
        [DataMember]
        public List<Guid> Dossiers { get; set; }

        [DataMember]
        public List<Guid> Exercices { get; set; }

        [DataMember]
        public List<Guid> Utilisateurs { get; set; }

        [DataMember]
        public List<Guid> Associes { get; set; }

        [DataMember]
        public List<string> Activites { get; set; }

        [DataMember]
        public List<string> Subdivisions { get; set; }

        [DataMember]
        public List<int> Indices { get; set; }

        [DataMember]
        public List<TypeEcriture> TypesEcriture { get; set; }
    }
}
