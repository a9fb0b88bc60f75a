/*
 * Gathers the parameters of a loan edition request: the fiscal year dates, a simulation flag, an
 * account range, a repayment stage, three category flags and the loans to include. They are
 * serialized without a namespace in declared order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class InfosEditionInteropCollectionContainerEmprunt
    {
        [DataMember(Order = 0)]
        public DateTime DateDebutExercice { get; set; }

        [DataMember(Order = 1)]
        public DateTime DateFinExercice { get; set; }

        [DataMember(Order = 2)]
        public bool Simulation { get; set; }

        [DataMember(Order = 3)]
        public string CompteDebut { get; set; }

        [DataMember(Order = 4)]
        public string CompteFin { get; set; }

        [DataMember(Order = 5)]
        public int StadeRemboursement { get; set; }

        [DataMember(Order = 6)]
        public bool CategorieEntreprise { get; set; }

        [DataMember(Order = 7)]
        public bool CategorieAssocie { get; set; }

        [DataMember(Order = 8)]
        public bool CategoriePersonnel { get; set; }

        /// <summary>
        /// Each entry carries only a loan Guid, and the list is null until assigned.
        /// </summary>
        [DataMember(Order = 9)]
        public List<InfosEditionInteropEmprunt> ListeIdEmprunt { get; set; }
    }
}
