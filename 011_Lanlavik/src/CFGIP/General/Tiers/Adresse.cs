/*
 * Carries one postal address as a data contract. Every member is serialized under a one-letter
 * name from A to M, not under its property name. A property can be renamed without changing the
 * serialized form. Changing a Name value, or reusing a letter, breaks compatibility with data
 * already written.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : Adresse</para>
    /// <para>Libellé : Table des Adresses</para>
    /// <para>Description : Table des tiers</para>
    /// </summary>
    [DataContract]
    public class Adresse
    {
        #region Ids

        /// <summary>
        /// Serialized as "A"; this is the address's identifier.
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        #endregion
        #region AdressesNormalisees

        [DataMember(Name = "B")]
        public string Pays { get; set; }

        [DataMember(Name = "C")]
        public string LibelleAdresse { get; set; }

        [DataMember(Name = "D")]
        public string Complement { get; set; }

        [DataMember(Name = "E")]
        public string CodePostal { get; set; }

        [DataMember(Name = "F")]
        public string Commune { get; set; }

        [DataMember(Name = "G")]
        public string CodeInseeCommune { get; set; }

        [DataMember(Name = "H")]
        public string Departement { get; set; }

        [DataMember(Name = "I")]
        public string Province { get; set; }

        [DataMember(Name = "J")]
        public string BoitePostale { get; set; }

        /// <summary>
        /// The distribution-office postal code and commune are held separately from CodePostal and
        /// Commune above.
        /// </summary>
        [DataMember(Name = "K")]
        public string CodePostalBureauDistrib { get; set; }

        [DataMember(Name = "L")]
        public string CommuneBureauDistrib { get; set; }

        [DataMember(Name = "M")]
        public string Cedex { get; set; }

        #endregion
    }
}
