/*
 * Holds an account's base identity: its number string, short code, type and the EstCompteGC flag.
 * Compte exposes it as CompteInfosBase.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteInfosBase
    {

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public string CodeAlpha { get; set; }

        [DataMember]
        public TypeCompte TypeCompte { get; set; }

        [DataMember]
        public Boolean EstCompteGC { get; set; }

    }
}
