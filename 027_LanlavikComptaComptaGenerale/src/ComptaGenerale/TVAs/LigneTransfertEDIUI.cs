/*
 * One row of a VAT EDI transfer list. It holds a state code, two dates, a selection flag,
 * declaration and send states, amounts to pay or refund, the periodicity, a percentage, a
 * no-payment flag, a generation type and a list of bank accounts. ListeCptBancaire is not
 * initialised and stays null until assigned.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class LigneTransfertEDIUI
    {
        [DataMember]
        public string CodeEtat { get; set; }

        [DataMember]
        public System.DateTime Date { get; set; }

        [DataMember]
        public DateTime? DtGeneration { get; set; }

        [DataMember]
        public bool EstSelectionne { get; set; }

        [DataMember]
        public EtatDeclarationTVA? EtatDeclaration { get; set; }

        [DataMember]
        public EtatEnvoiDeclarationTVA EtatEnvoi { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// MtAPayer and MtARembourser are both nullable, and nothing here makes them exclusive of
        /// each other.
        /// </summary>
        [DataMember]
        public decimal? MtAPayer { get; set; }

        [DataMember]
        public decimal? MtARembourser { get; set; }

        [DataMember]
        public PeriodiciteTVA Periodicite { get; set; }

        [DataMember]
        public decimal Pourcentage { get; set; }

        [DataMember]
        public bool SansReglement { get; set; }

        /// <summary>
        /// Id above also carries the Key attribute, so two members of this class are marked as key.
        /// </summary>
        [Key]
        [DataMember]
        public TypeGeneration TypeLigne { get; set; }

        [DataMember]
        public List<CompteBancaireTransfertEDIUI> ListeCptBancaire { get; set; }
    }
}
