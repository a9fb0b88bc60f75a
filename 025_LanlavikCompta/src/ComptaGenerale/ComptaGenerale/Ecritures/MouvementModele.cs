using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente un mouvement modèle.
    /// </summary>
    [DataContract()]
    public class MouvementModele
    {
        #region Propriétés

        /// <summary>
        /// A fresh identifier per new instance. After deserialization only member "A" sets it.
        /// </summary>
        private System.Guid _id = System.Guid.NewGuid();
        private int _domaineId;
        private System.Guid _dossierId;
        /// <summary>
        /// Non-nullable. When "K" is absent it becomes the enum's zero value rather than null.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture _classeEcriture;
        private string _compteNumero;
        private System.Guid _ecritureId;
        private string _libelle;
        /// <summary>
        /// Debit and credit are both nullable. A movement may carry either one, both or neither,
        /// and nothing here enforces a balance.
        /// </summary>
        private System.Nullable<decimal> _montantCredit;
        private System.Nullable<decimal> _montantDebit;
        /// <summary>
        /// A plain int with a default of 0. Duplicate order numbers are not rejected here.
        /// </summary>
        private int _noOrdre;
        private string _noPiece;
        private string _numero;
        private string _codeProduit;
        /// <summary>
        /// The dates and quantities are optional slots. Null means unused.
        /// </summary>
        private System.Nullable<System.DateTime> _date1;
        private System.Nullable<System.DateTime> _date2;
        private System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement> _qualifiantMouvement;
        /// <summary>
        /// Wire names do not follow the number order: Quantite1 "T", Quantite3 "U", Quantite2 "W",
        /// Quantite5 "X", Quantite4 "Y". "L" and "V" are unused. Because names sort ordinally ("A"
        /// &lt; "AA" &lt; "B"), the analytic list "AA" is written right after "A".
        /// </summary>
        private System.Nullable<decimal> _quantite1;
        private System.Nullable<decimal> _quantite2;
        private System.Nullable<decimal> _quantite3;
        private System.Nullable<decimal> _quantite4;
        private System.Nullable<decimal> _quantite5;
        /// <summary>
        /// Only meaningful for VAT movements, per the property comment. Otherwise it is left null.
        /// </summary>
        private System.Nullable<decimal> _tauxTVA;
        private string _tvaCode;
        /// <summary>
        /// Nullable, unlike ClasseEcriture. Null marks a non-VAT movement.
        /// </summary>
        private System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVA> _typeMouvementTVA;

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Identifiant du dossier auquel appartient ce mouvement.
        /// </summary>
        [DataMember(Name = "B")]
        public Guid DossierId { get { return _dossierId; } set { _dossierId = value; } }

        /// <summary>
        /// Numéro.
        /// </summary>
        [DataMember(Name = "C")]
        public string Numero { get { return _numero; } set { _numero = value; } }

        /// <summary>
        /// N° de pièce.
        /// </summary>
        [DataMember(Name = "D")]
        public string NoPiece { get { return _noPiece; } set { _noPiece = value; } }

        /// <summary>
        /// N° d'ordre.
        /// </summary>
        [DataMember(Name = "E")]
        public int NoOrdre { get { return _noOrdre; } set { _noOrdre = value; } }

        /// <summary>
        /// Montant au débit.
        /// </summary>
        [DataMember(Name = "F")]
        public System.Nullable<decimal> MontantDebit { get { return _montantDebit; } set { _montantDebit = value; } }

        /// <summary>
        /// Montant au crédit.
        /// </summary>
        [DataMember(Name = "G")]
        public System.Nullable<decimal> MontantCredit { get { return _montantCredit; } set { _montantCredit = value; } }

        /// <summary>
        /// Libellé.
        /// </summary>
        [DataMember(Name = "H")]
        public string Libelle { get { return _libelle; } set { _libelle = value; } }

        /// <summary>
        /// Identifiant de l'écriture à laquelle appartient ce mouvement.
        /// </summary>
        [DataMember(Name = "I")]
        public Guid EcritureId { get { return _ecritureId; } set { _ecritureId = value; } }

        /// <summary>
        /// Numéro du compte auquel appartient ce mouvement.
        /// </summary>
        [DataMember(Name = "J")]
        public string CompteNumero { get { return _compteNumero; } set { _compteNumero = value; } }

        /// <summary>
        /// Classe de l'écriture.
        /// </summary>
        [DataMember(Name = "K")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriture { get { return _classeEcriture; } set { _classeEcriture = value; } }

        /// <summary>
        /// Taux de tva si mouvement de TVA.
        /// </summary>
        [DataMember(Name = "M")]
        public System.Nullable<decimal> TauxTVA { get { return _tauxTVA; } set { _tauxTVA = value; } }

        /// <summary>
        /// Code TVA du compte associé.
        /// </summary>
        [DataMember(Name = "N")]
        public string TVACode { get { return _tvaCode; } set { _tvaCode = value; } }

        /// <summary>
        /// Type de mouvement TVA si mouvement de TVA.
        /// </summary>
        [DataMember(Name = "O")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVA> TypeMouvementTVA { get { return _typeMouvementTVA; } set { _typeMouvementTVA = value; } }

        /// <summary>
        /// Code du produit associé à ce mouvement.
        /// </summary>
        [DataMember(Name = "P")]
        public string CodeProduit { get { return _codeProduit; } set { _codeProduit = value; } }

        /// <summary>
        /// Date texte n°1.
        /// </summary>
        [DataMember(Name = "Q")]
        public System.Nullable<System.DateTime> Date1 { get { return _date1; } set { _date1 = value; } }

        /// <summary>
        /// Date texte n°2.
        /// </summary>
        [DataMember(Name = "R")]
        public System.Nullable<System.DateTime> Date2 { get { return _date2; } set { _date2 = value; } }

        /// <summary>
        /// Qualifiant du mouvement.
        /// </summary>
        [DataMember(Name = "S")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement> QualifiantMouvement { get { return _qualifiantMouvement; } set { _qualifiantMouvement = value; } }

        /// <summary>
        /// Quantité n°1.
        /// </summary>
        [DataMember(Name = "T")]
        public System.Nullable<decimal> Quantite1 { get { return _quantite1; } set { _quantite1 = value; } }

        /// <summary>
        /// Quantité n°3.
        /// </summary>
        [DataMember(Name = "U")]
        public System.Nullable<decimal> Quantite3 { get { return _quantite3; } set { _quantite3 = value; } }

        /// <summary>
        /// Quantité n°5.
        /// </summary>
        [DataMember(Name = "X")]
        public System.Nullable<decimal> Quantite5 { get { return _quantite5; } set { _quantite5 = value; } }

        /// <summary>
        /// Quantité n°2.
        /// </summary>
        [DataMember(Name = "W")]
        public System.Nullable<decimal> Quantite2 { get { return _quantite2; } set { _quantite2 = value; } }

        /// <summary>
        /// Quantité n°4.
        /// </summary>
        [DataMember(Name = "Y")]
        public System.Nullable<decimal> Quantite4 { get { return _quantite4; } set { _quantite4 = value; } }

        /// <summary>
        /// Domaine du modèle.
        /// </summary>
        [DataMember(Name = "Z")]
        public int DomaineId { get { return _domaineId; } set { _domaineId = value; } }

        /// <summary>
        /// Affectations analytiques.
        /// </summary>
        [DataMember(Name = "AA")]
        public List<AffectationAnalytiqueMvtModele> ListeAffectationAnalytique { get; set; }

        #endregion

    }
}
