/*
 * Serializable data contract pairing a dictionary's code and label with its structure description
 * and its list of variables; it holds data only, with no logic.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Dictionnaire de variables : sa structure et ses variables.
    /// </summary>
    [DataContract]
    public class Dictionnaire
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public StructureDictionnaire Structure { get; set; }

        /// <summary>
        /// May be null, since no constructor initializes it.
        /// </summary>
        [DataMember]
        public List<Variable> ListeVariables { get; set; }
    }
}
