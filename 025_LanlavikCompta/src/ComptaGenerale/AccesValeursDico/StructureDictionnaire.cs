/*
 * Data contract describing a dictionary's shape: its type, target object, owner, optional level
 * and whether its values form an array or are periodic.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Structure d'un dictionnaire : type, cible, propriétaire, périodicité.
    /// </summary>
    [DataContract]
    public class StructureDictionnaire
    {
        [DataMember]
        public TypeDictionnaire TypeDico { get; set; }

        [DataMember]
        public CibleDictionnaire Cible { get; set; }

        [DataMember]
        public TypePropriete Proprietaire { get; set; }

        /// <summary>
        /// Nullable, so an unset level stays distinct from level zero.
        /// </summary>
        [DataMember]
        public int? Niveau { get; set; }

        [DataMember]
        public bool EstTableau { get; set; }

        /// <summary>
        /// A plain bool that defaults to false when not set.
        /// </summary>
        [DataMember]
        public bool EstPeriodique { get; set; }
    }
}
