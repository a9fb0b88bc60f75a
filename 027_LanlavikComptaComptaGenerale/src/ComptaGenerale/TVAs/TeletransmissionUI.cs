/*
 * Serializable bundle for a VAT teletransmission. It holds the declaration, its form and the
 * recipient list, plus a bank account, a global flag and the EDI transfer lines. None of the lists
 * is initialised.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class TeletransmissionUI
    {
        [DataMember]
        public DeclarationTVA DeclarationTVA { get; set; }

        [DataMember]
        public FormulaireTVA FormulaireTVA { get; set; }

        [DataMember]
        public List<string> ListeDestinataire { get; set; }

        #region Ajout des champs de la aprtie paramétrage (Section RQ_TVA_5109)

        [DataMember]
        public Guid CompteBancaireId { get; set; }

        [DataMember]
        public bool Estglobal { get; set; }

        /// <summary>
        /// Each entry is a LigneTransfertEDIUI, which carries its own ListeCptBancaire alongside
        /// the single CompteBancaireId above.
        /// </summary>
        [DataMember]
        public List<LigneTransfertEDIUI> ListeLignesEDI { get; set; }

        #endregion Ajout des champs de la aprtie paramétrage (Section RQ_TVA_5109)
    }
}
