using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Stockage des informations sur les comptes
    /// </summary>
    [DataContract]
    public class StructCompteAffCodeTVA
    {
        /// <summary>
        /// Compte courant
        /// </summary>
        [DataMember]
        public Compte Compte { get; set; }

        /// <summary>
        /// Montant HT Crédit sans taux
        /// </summary>
        [DataMember]
        public decimal? CumulHTCreditSansTaux { get; set; }

        /// <summary>
        /// Montant HT Debit sans taux
        /// </summary>
        [DataMember]
        public decimal? CumulHTDebitSansTaux { get; set; }

        /// <summary>
        /// Montant crédit TVA total
        /// </summary>
        [DataMember]
        public decimal? CumulTVACredit { get; set; }

        /// <summary>
        /// Montant crédit TVA sans taux restant
        /// </summary>
        [DataMember]
        public decimal? CumulTVACreditSansTauxRestant { get; set; }

        /// <summary>
        /// Montant débit TVA total
        /// </summary>
        [DataMember]
        public decimal? CumulTVADebit { get; set; }

        /// <summary>
        /// Montant débit TVA sans taux restant
        /// </summary>
        [DataMember]
        public decimal? CumulTVADebitSansTauxRestant { get; set; }

        /// <summary>
        /// Montant TVA théorique cédit
        /// </summary>
        [DataMember]
        public decimal? CumulTVATheoriqueCredit { get; set; }

        /// <summary>
        /// Montant TVA théorique débit
        /// </summary>
        [DataMember]
        public decimal? CumulTVATheoriqueDebit { get; set; }

        /// <summary>
        /// Liste des mouvements éligibles à la TVA
        /// </summary>
        [DataMember]
        public List<Mouvement> ListeMouvementTVA { get; set; }

        /// <summary>
        /// Liste des codes TVA et taux sur lequel on a trouvé le compte sélectionné
        /// </summary>
        [DataMember]
        public List<StructCodeTauxAffCodeTVA> ListeCodeTauxAffCodeTVA { get; set; }
    }
}
