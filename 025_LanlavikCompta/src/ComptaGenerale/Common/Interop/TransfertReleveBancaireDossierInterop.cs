/*
 * Pairs a company Guid with the file path CheminFichierSvgSQL for a bank statement transfer to a
 * dossier.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class TransfertReleveBancaireDossierInterop
    {
        [DataMember(Order = 0)]
        public Guid IdEntreprise { get; set; }

        [DataMember(Order = 1)]
        public string CheminFichierSvgSQL { get; set; }
    }
}
