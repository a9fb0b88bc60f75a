/*
 * Holds a person's civil status: birth date and place, birth name, social-security number and key,
 * family and matrimonial situation ids, death date and tax number. Every data member is given a
 * one-letter wire name, A to L.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class EtatCivilTiersV1
    {
        /// <summary>
        /// The wire uses the letter, not the property name, so a property can be renamed freely,
        /// but changing or swapping a letter breaks existing senders and readers.
        /// </summary>
        [DataMember(Name = "A")]
        public DateTime? DateNaissance
        { get; set; }
        [DataMember(Name = "B")]
        public String CommuneNaissance
        { get; set; }
        [DataMember(Name = "C")]
        public String NomNaissance
        { get; set; }
        [DataMember(Name = "D")]
        public String PaysNaissance
        { get; set; }
        /// <summary>
        /// The social-security number and its key are two separate strings, and nothing here checks
        /// one against the other.
        /// </summary>
        [DataMember(Name = "E")]
        public String NumeroSecuriteSociale
        { get; set; }
        [DataMember(Name = "F")]
        public String CleSecuriteSociale
        { get; set; }
        [DataMember(Name = "G")]
        public String DepartementNaissance
        { get; set; }
        [DataMember(Name = "H")]
        public String IdDepartementNaissance
        { get; set; }
        /// <summary>
        /// The situation and matrimonial ids are nullable shorts, so null means unknown.
        /// </summary>
        [DataMember(Name = "I")]
        public short? SituationFamilialeId
        { get; set; }
        [DataMember(Name = "J")]
        public short? RegimeMatrimonialId
        { get; set; }
        [DataMember(Name = "K")]
        public DateTime? DateDeces
        { get; set; }
        [DataMember(Name = "L")]
        public String NumeroFiscal
        { get; set; }
    }
}
