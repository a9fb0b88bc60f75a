/*
 * Describes one due date of a document: client, optional company, payment type, date, amount,
 * order number and document number, plus a currency code with its own amount. Members are
 * serialized under letters A–J.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : EcheancePiece</para>
    /// <para>Libellé : Echeance de type piece</para>
    /// <para>Description : Echeance de type piece</para>
    /// </summary>
    [DataContract]
    public class EcheancePiece
    {
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        [DataMember(Name = "B")]
        public Guid ClientId { get; set; }

        /// <summary>
        /// Nullable, unlike ClientId.
        /// </summary>
        [DataMember(Name = "C")]
        public Guid? SocieteId { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value deserializes to the enum's default member.
        /// </summary>
        [DataMember(Name = "D")]
        public TypeReglement TypeReglement { get; set; }

        [DataMember(Name = "E")]
        public DateTime? DateEcheance { get; set; }

        [DataMember(Name = "F")]
        public decimal? MontantEcheance { get; set; }

        /// <summary>
        /// NumeroOrdre is nullable.
        /// </summary>
        [DataMember(Name = "G")]
        public int? NumeroOrdre { get; set; }

        [DataMember(Name = "H")]
        public string NumeroDocument { get; set; }

        /// <summary>
        /// Devise and MontantDevise are stored beside MontantEcheance; the two amounts are held
        /// separately.
        /// </summary>
        [DataMember(Name = "I")]
        public string Devise { get; set; }

        [DataMember(Name = "J")]
        public decimal? MontantDevise { get; set; }
    }
}
