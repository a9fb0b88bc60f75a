/*
 * Groups an account's entry defaults. These cover the associated debit and credit accounts, TVA
 * column access and stop, a default label and entry direction, a default TVA, and the payment
 * type, mode and bank account. Payment delay settings and a list of preset movement labels
 * complete it. Compte carries it as CompteParamSaisie.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteParamSaisie
    {
        [DataMember]
        public string CompteAssocieCredit { get; set; }

        [DataMember]
        public string CompteAssocieDebit { get; set; }

        [DataMember]
        public bool EstAccesColonneTVA { get; set; }

        [DataMember]
        public bool EstArretColonneTVA { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public SensSaisieCpt SensSaisieCpt { get; set; }

        [DataMember]
        public Guid? TVADefautId { get; set; }

        [DataMember]
        public string TypeTauxTVADefautCode { get; set; }

        /// <summary>
        /// The payment type enum comes from the CFGIP general payments namespace; nullable, so no
        /// default may be set.
        /// </summary>
        [DataMember]
        public Lanlavik.CFGIP.General.Reglements.TypeReglement? TypeRgltId { get; set; }

        [DataMember]
        public Guid? ModeReglementId { get; set; }

        /// <summary>
        /// Delay units are nullable enums, while the matching counts are plain ints that default to
        /// 0.
        /// </summary>
        [DataMember]
        public UniteDelaiRglt? UniteDelaiApresFinDecadeId { get; set; }

        [DataMember]
        public UniteDelaiRglt? UniteDelaiApresDtFactureId { get; set; }

        [DataMember]
        public Guid? CptBanqueRgltId { get; set; }

        [DataMember]
        public TypeDelaiRglt? TypeDelaiRgltId { get; set; }

        /// <summary>
        /// Count paired with UniteDelaiApresDtFacture; DelaiApresFinDecade pairs with
        /// UniteDelaiApresFinDecade.
        /// </summary>
        [DataMember]
        public int DelaiApresDtFacture { get; set; }

        [DataMember]
        public int DelaiApresFinDecade { get; set; }

        [DataMember]
        public Boolean EstAlimentationAutoListeLibMvt { get; set; }

        /// <summary>
        /// Starts as an empty list, so a newly constructed instance returns a list rather than
        /// null. DataContractSerializer skips field initializers, though, so after deserialization
        /// the field holds only what the payload set.
        /// </summary>
        private List<CompteLibelleMouvement> _compteLibelleMouvement = new List<CompteLibelleMouvement>();

        [DataMember]
        public List<CompteLibelleMouvement> ListeCompteLibelleMouvement
        {
            get { return _compteLibelleMouvement; }
            // Accepts any value, including null, which then replaces the list.
            set { _compteLibelleMouvement = value; }
        }
    }
}
