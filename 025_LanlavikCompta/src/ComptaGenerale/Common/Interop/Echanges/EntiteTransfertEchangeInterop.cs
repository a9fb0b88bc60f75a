/*
 * Parameters for a transfer exchange: Socie and the fiscal year, a file path, a dossier line, and
 * the GED document type as an int. Flags choose which data to transfer (stock, fixed assets,
 * contracts, loans), and fixed assets, contracts and loans each have a separate complete variant.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echanges
{
    [DataContract(Namespace = "")]
    public class EntiteTransfertEchangeInterop
    {
        [DataMember(Order = 0)]
        public string Socie { get; set; }

        [DataMember(Order = 1)]
        public int Exercice { get; set; }

        [DataMember(Order = 2)]
        public string CheminFichier { get; set; }

        [DataMember(Order = 3)]
        public string LigneDossier { get; set; }

        [DataMember(Order = 4)]
        public bool TransfererStockAppro { get; set; }

        [DataMember(Order = 5)]
        public int TypeDocumentGED { get; set; }

        [DataMember(Order = 6)]
        public bool TransfererImmos { get; set; }

        [DataMember(Order = 7)]
        public bool TransfererContrat { get; set; }

        [DataMember(Order = 8)]
        public bool TransfererEmprunt { get; set; }

        /// <summary>
        /// The entry file list, and later the contract and loan id lists, are each held as a single
        /// string rather than as a List.
        /// </summary>
        [DataMember(Order = 9)]
        public string ListeFichierEcritures { get; set; }

        [DataMember(Order = 10)]
        public bool TransfererContratComplet { get; set; }

        [DataMember(Order = 11)]
        public bool TransfererEmpruntComplet { get; set; }

        [DataMember(Order = 12)]
        public string ListeContratId { get; set; }

        [DataMember(Order = 13)]
        public string ListeEmpruntId { get; set; }

        [DataMember(Order = 14)]
        public bool TransfererImmoComplet { get; set; }

        /// <summary>
        /// This date is non-nullable, so a missing element deserializes as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 15)]
        public DateTime DateDebutReceptionImmo { get; set; }
    }
}
