/*
 * Describes one VAT control period for a dossier. It holds a feeding date range, an optional
 * liasse transfer date, the EstANouveauExclus flag, a search day count and the linked period id,
 * serialized as a data contract.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Définition des périodes de contrôle de TVA, sert au processus de Traitement global > Contrôle TVA
    /// </summary>
    [DataContract]
    public class CtrlTVAPeriode
    {
        /// <summary>
        /// Unlike the other Guid members, this one is nullable, so a period can exist with no
        /// control id set.
        /// </summary>
        [DataMember]
        public Guid? CtrlTVAId { get; set; }

        [DataMember]
        public DateTime DateDebutAlimentation { get; set; }

        [DataMember]
        public DateTime DateFinAlimentation { get; set; }

        [DataMember]
        public DateTime? DateTransfertLiasse { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public bool EstANouveauExclus { get; set; }

        [KeyAttribute]
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public int NombreJoursRecherche { get; set; }

        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
