/*
 * One preset movement label of an account, keyed by Id; CompteParamSaisie keeps a list of them.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteLibelleMouvement
    {
        [DataMember, Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
