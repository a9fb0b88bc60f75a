/*
 * Data contract pairing a variable's code and its dictionary's code with its structure and its
 * values; a Dictionnaire holds these in ListeVariables.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Variable d'un dictionnaire et ses valeurs.
    /// </summary>
    [DataContract]
    public class Variable
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string CodeDico { get; set; }

        [DataMember]
        public StructureVariable Structure { get; set; }

        /// <summary>
        /// Each ValeurVariableDico carries its own dossier, exercise, user, associate, activity,
        /// subdivision and index, so one list can hold values for many contexts.
        /// </summary>
        [DataMember]
        public List<ValeurVariableDico> ListeValeurs { get; set; }
    }
}
