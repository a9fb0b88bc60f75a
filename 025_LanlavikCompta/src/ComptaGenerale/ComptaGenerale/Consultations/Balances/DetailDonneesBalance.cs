using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Données demandées au calcul de la balance.
    /// </summary>
    [DataContract]
    public class DetailDonneesBalance
    {
        /// <summary> Inclure les quantités. </summary>
        [DataMember]
        public bool InclureQuantite { get; set; }

        /// <summary> Inclure les quantités au débit et au crédit. </summary>
        [DataMember]
        public bool InclureQteDebitCredit { get; set; }

        /// <summary> Inclure le résultat des périodes P et P-1. </summary>
        [DataMember]
        public bool InclureResultatPPMoins1 { get; set; }

        /// <summary> Inclure le nombre de mouvements. </summary>
        [DataMember]
        public bool InclureNbMouvements { get; set; }

        /// <summary> Inclure le détail des informations des comptes. </summary>
        [DataMember]
        public bool InclureCptInfoDetail { get; set; }

        /// <summary> Inclure les soldes débit et crédit. </summary>
        [DataMember]
        public bool InclureSoldeDebitCredit { get; set; }

        /// <summary> Inclure les visas. </summary>
        [DataMember]
        public bool InclureVisa { get; set; }

        /// <summary> Inclure les informations des comptes. </summary>
        [DataMember]
        public bool InclureInfosCompte { get; set; }

        /// <summary> Inclure les commentaires. </summary>
        [DataMember]
        public bool InclureCommentaire { get; set; }

        /// <summary> Inclure les seules informations analytiques. </summary>
        [DataMember]
        public bool InclureInfoAnlytiqueSeul { get; set; }

        /// <summary> Inclure les catégories et rubriques. </summary>
        [DataMember]
        public bool InclureCategorieRubrique { get; set; }

        /// <summary> Inclure les pièces jointes. </summary>
        [DataMember]
        public bool InclurePieceJointe { get; set; }

        /// <summary> Inclure les données extra-comptables. </summary>
        [DataMember]
        public bool InclureDonneeExtraComptable { get; set; }

        /// <summary> Exclure le type de solde attendu. </summary>
        [DataMember]
        public bool ExclureTypeSoldeAttendu { get; set; }
    }
}
