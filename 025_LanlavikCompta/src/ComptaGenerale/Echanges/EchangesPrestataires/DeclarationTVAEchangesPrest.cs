/*
 * Carries one VAT return's identity, dates, state, send status, calculation mode and periodicity
 * as a data contract, with every property marked as a data member so each one is serialized.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    [DataContract]
    public class DeclarationTVAEchangesPrest : IDeclarationTVAEchangePrest
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public DateTime DateDeclaration { get; set; }

        /// <summary>
        /// The start and closing dates are nullable and may stay empty, whereas DateDeclaration is
        /// a plain DateTime and always holds a value.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutDeclaration { get; set; }
        
        [DataMember]
        public DateTime? DateCloture { get; set; }
        
        [DataMember]
        public EtatDeclarationTVA EtatDecl { get; set; }
        
        [DataMember]
        public EtatEnvoiDeclarationTVA EtatEnvoi { get; set; }
        
        [DataMember]
        public ModeCalculDeclarationTVA ModeCalcul { get; set; }
        
        [DataMember]
        public PeriodiciteTVA Periodicite { get; set; }
    }
}
