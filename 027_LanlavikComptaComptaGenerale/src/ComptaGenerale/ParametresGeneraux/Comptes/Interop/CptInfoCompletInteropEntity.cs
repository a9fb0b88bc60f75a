using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Structure complète d'un compte, rendue au logiciel natif.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CptInfoCompletInteropEntity
    {
        /// <summary>
        /// Numéro de compte
        /// </summary>
        [DataMember]
        public string Cpte { get; set; }

        /// <summary>
        /// Code alpha
        /// </summary>
        [DataMember]
        public string CodeAlpha { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type du compte ("ge", "au" ou "ce")
        /// </summary>
        [DataMember]
        public string TypeCpt { get; set; }

        /// <summary>
        /// Centralisation au grand livre (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Centralisation { get; set; }

        /// <summary>
        /// Sens de saisie
        /// </summary>
        [DataMember]
        public string SensSaisie { get; set; }

        /// <summary>
        /// Accès à la colonne TVA (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Tva4 { get; set; }

        /// <summary>
        /// Saisie de la quantité 1 (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Qte1A { get; set; }

        /// <summary>
        /// Saisie de la quantité 2 (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Qte2A { get; set; }

        /// <summary>
        /// Pas d'arrêt sur la colonne TVA (1) ou arrêt (0)
        /// </summary>
        [DataMember]
        public int SautTva { get; set; }

        /// <summary>
        /// Affectation analytique obligatoire en saisie (1) ou non (0)
        /// </summary>
        [DataMember]
        public int AffLigObl { get; set; }

        /// <summary>
        /// Arrêt sur la zone d'affectation (1) ou non (0)
        /// </summary>
        [DataMember]
        public int AffLigPos { get; set; }

        /// <summary>
        /// Saisie de la date 1 (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Dt1A { get; set; }

        /// <summary>
        /// Saisie de la date 2 (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Dt2A { get; set; }

        /// <summary>
        /// Type de règlement
        /// </summary>
        [DataMember]
        public string TypeRglt { get; set; }

        /// <summary>
        /// Saisie du numéro (1) ou non (0)
        /// </summary>
        [DataMember]
        public int NrA { get; set; }

        /// <summary>
        /// Radical tiers
        /// </summary>
        [DataMember]
        public string Tiers { get; set; }

        /// <summary>
        /// Compte associé au débit
        /// </summary>
        [DataMember]
        public string CptAssDeb { get; set; }

        /// <summary>
        /// Compte associé au crédit
        /// </summary>
        [DataMember]
        public string CptAssCre { get; set; }

        /// <summary>
        /// Saisie en devises (1) ou non (0)
        /// </summary>
        [DataMember]
        public int FlDevise { get; set; }

        /// <summary>
        /// Délai d'échéance après la date de facture
        /// </summary>
        [DataMember]
        public int EchNbJrs { get; set; }

        /// <summary>
        /// Échéance en fin de mois (1) ou non (0)
        /// </summary>
        [DataMember]
        public int FlEchFinMois { get; set; }

        /// <summary>
        /// Compte de structure ("3") ou non ("0")
        /// </summary>
        [DataMember]
        public string ChgStruc { get; set; }

        /// <summary>
        /// Type de tiers
        /// </summary>
        [DataMember]
        public string TypTiers { get; set; }

        /// <summary>
        /// Unité du délai après la date de facture
        /// </summary>
        [DataMember]
        public string EchJMFac { get; set; }

        /// <summary>
        /// Type du délai de règlement
        /// </summary>
        [DataMember]
        public string EchNDM { get; set; }

        /// <summary>
        /// Délai après la fin de décade
        /// </summary>
        [DataMember]
        public int EchNbJrPer { get; set; }

        /// <summary>
        /// Unité du délai après la fin de décade
        /// </summary>
        [DataMember]
        public string EchJMPer { get; set; }

        /// <summary>
        /// Commentaire du compte
        /// </summary>
        [DataMember]
        public string Rmq { get; set; }

        /// <summary>
        /// Unité de la quantité 1
        /// </summary>
        [DataMember]
        public string UnQt1 { get; set; }

        /// <summary>
        /// Libellé de la quantité 1
        /// </summary>
        [DataMember]
        public string LibQt1 { get; set; }

        /// <summary>
        /// Unité de la quantité 2
        /// </summary>
        [DataMember]
        public string UnQt2 { get; set; }

        /// <summary>
        /// Libellé de la quantité 2
        /// </summary>
        [DataMember]
        public string LibQt2 { get; set; }

        /// <summary>
        /// Libellé du numéro
        /// </summary>
        [DataMember]
        public string LibNr { get; set; }

        /// <summary>
        /// Compte lettrable (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Flettr { get; set; }

        /// <summary>
        /// Détail des à-nouveaux non lettrés (1) ou non (0)
        /// </summary>
        [DataMember]
        public int ANLettr { get; set; }

        /// <summary>
        /// Compte pointable (1) ou non (0)
        /// </summary>
        [DataMember]
        public int FlPoint { get; set; }

        /// <summary>
        /// Libellé de la date 1
        /// </summary>
        [DataMember]
        public string LibDt1 { get; set; }

        /// <summary>
        /// Libellé de la date 2
        /// </summary>
        [DataMember]
        public string LibDt2 { get; set; }

        /// <summary>
        /// Dernier code de lettrage
        /// </summary>
        [DataMember]
        public string Lettr { get; set; }

        /// <summary>
        /// Libellé des mouvements
        /// </summary>
        [DataMember]
        public string LibMvt { get; set; }

        /// <summary>
        /// Cycle de révision
        /// </summary>
        [DataMember]
        public int Cycle { get; set; }

        /// <summary>
        /// TVA sur les débits (1) ou non (0)
        /// </summary>
        [DataMember]
        public int NoTvaEnc { get; set; }

        /// <summary>
        /// Code de la TVA du compte
        /// </summary>
        [DataMember]
        public string Tva { get; set; }

        /// <summary>
        /// Compte de regroupement
        /// </summary>
        [DataMember]
        public string CptRegr { get; set; }

        /// <summary>
        /// Compte lié
        /// </summary>
        [DataMember]
        public string CptLie { get; set; }

        /// <summary>
        /// Compte révisé (1) ou non (0)
        /// </summary>
        [DataMember]
        public int Flrevis { get; set; }

        /// <summary>
        /// Visa posé (1) ou non (0)
        /// </summary>
        [DataMember]
        public int FlVisa { get; set; }

        /// <summary>
        /// Collaborateur ayant posé le visa
        /// </summary>
        [DataMember]
        public string CollaRevis { get; set; }

        /// <summary>
        /// Date de pose du visa
        /// </summary>
        [DataMember]
        public DateTime DtRevis { get; set; }
    }
}
