using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Mouvement d'un modèle d'écriture
    /// </summary>
    [DataContract]
    public class MouvementModeleV1
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Numéro
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Classe de l'écriture
        /// </summary>
        [DataMember]
        public ClasseEcritureV1 ClasseEcriture { get; set; }

        /// <summary>
        /// Qualifiant du mouvement
        /// </summary>
        [DataMember]
        public QualifiantMouvementV1? QualifiantMouvement { get; set; }

        /// <summary>
        /// Code TVA
        /// </summary>
        [DataMember]
        public string CodeTVA { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Type de mouvement de TVA
        /// </summary>
        [DataMember]
        public TypeMouvementTVAV1? TypeMouvementTVA { get; set; }

        /// <summary>
        /// Code produit
        /// </summary>
        [DataMember]
        public string CodeProduit { get; set; }

        /// <summary>
        /// Première date
        /// </summary>
        [DataMember]
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Seconde date
        /// </summary>
        [DataMember]
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2
        /// </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Quantité 3
        /// </summary>
        [DataMember]
        public decimal? Quantite3 { get; set; }

        /// <summary>
        /// Quantité 4
        /// </summary>
        [DataMember]
        public decimal? Quantite4 { get; set; }

        /// <summary>
        /// Quantité 5
        /// </summary>
        [DataMember]
        public decimal? Quantite5 { get; set; }

        /// <summary>
        /// Affectations analytiques
        /// </summary>
        [DataMember]
        public List<AffectationAnalytiqueMvtModeleV1> ListeAffectationAnalytique { get; set; }
    }
}
