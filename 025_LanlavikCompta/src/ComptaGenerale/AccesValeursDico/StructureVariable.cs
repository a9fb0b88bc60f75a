/*
 * Data contract describing one variable: its type, label, optional numeric format, list code, a
 * string field and three flags, serialized together with the variable.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Structure d'une variable de dictionnaire : type, libellé, format, liste.
    /// </summary>
    [DataContract]
    public class StructureVariable
    {
        [DataMember]
        public TypeVariable TypeVariable { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Nullable double, so a missing format stays distinct from a format of zero.
        /// </summary>
        [DataMember]
        public double? Format { get; set; }

        /// <summary>
        /// Holds a list code as plain text.
        /// </summary>
        [DataMember]
        public string Liste { get; set; }

        [DataMember]
        public bool Detail { get; set; }

        [DataMember]
        public string VarPte { get; set; }

        [DataMember]
        public bool Reprise { get; set; }
    }
}
