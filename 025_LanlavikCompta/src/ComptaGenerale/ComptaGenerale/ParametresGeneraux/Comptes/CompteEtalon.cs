/*
 * Describes an account of an etalon file: its number, label, short code, comment and type. The
 * rules it imposes are held in CompteInfosEtalon.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteEtalon
    {
        /// <summary>
        /// Keyed by CompteEtalonId alone, while DossierEtalonId and DomaineEtalonId record which
        /// file and domain it belongs to.
        /// </summary>
        [DataMember, Key]
        public Guid CompteEtalonId { get; set; }

        [DataMember]
        public Guid DossierEtalonId { get; set; }

        [DataMember]
        public Int32 DomaineEtalonId { get; set; }

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string CodeAlpha { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public TypeCompte TypeCompte { get; set; }

        /// <summary>
        /// May be null, since no initializer creates it.
        /// </summary>
        [DataMember]
        public CompteInfosEtalon CompteInfosEtalon { get; set; }
    }
}
