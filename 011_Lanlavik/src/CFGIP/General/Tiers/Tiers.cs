/*
 * Base data contract for a tiers, holding its Guid, contact data, bank accounts and export
 * identifiers, with PersonnePhysique deriving from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// KnownType lets the serializer read and write PersonnePhysique and Entreprise objects
    /// wherever a Tiers is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(PersonnePhysique))]
    [KnownType(typeof(Entreprise))]
    public class Tiers
    {
        private Guid _id;
        [Key]
        [DataMember(Name = "TA")]
        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember(Name = "TC")]
        public Coordonnees Coordonnees { get; set; }

        [DataMember(Name = "TD")]
        public List<CompteBancaire> ComptesBancaires { get; set; }

        [DataMember(Name = "TE")]
        public TiersExport TiersExport { get; set; }
    }
}
