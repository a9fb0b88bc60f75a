/*
 * Represents one movement line of a bank statement operation: account, dossier, label, piece
 * number, debit and credit amounts with their VAT, VAT rate and VAT id, two dates, two quantities,
 * an order number and a list of analytic allocations. Each property only reads or writes its
 * private field. The data members use one-letter names, and no Order is set.
 * DataContractSerializer therefore emits them alphabetically by name, from A for Id through R for
 * NoOrdre, rather than in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
	[DataContract] 
	public class MouvementReleve
    {
        #region Les propriétés universelles
        private Guid _compteId;
        /// <summary>
        /// Backs the Date1 property, even though the field has a different name.
        /// </summary>
        private DateTime? _dateEcheance;
        private System.Nullable<System.DateTime> _date2;
        private Guid _dossierId;
        private Guid _id;
        private string _libelle;
        private List<LigneAffectationAnalytique> _listeAffectationAnalytique;
        private System.Nullable<decimal> _montantCredit;
        private System.Nullable<decimal> _montantDebit;
        private System.Nullable<decimal> _montantTvaCredit;
        private System.Nullable<decimal> _montantTvaDebit;
        private int _noOrdre;
        /// <summary>
        /// Backs the Numero property.
        /// </summary>
        private string _numeroPiece;
        private Guid _operationReleveId;
        private System.Nullable<decimal> _quantite1;
        private System.Nullable<decimal> _quantite2;
        private System.Nullable<decimal> _tauxTva;
        private Guid? _tvaId;

        /// <summary>
        /// Compte Id
        /// </summary>
		[DataMember(Name = "D")]
        public Guid CompteId
        {
			get { return _compteId; }
			set { _compteId = value; }
		}

        /// <summary>
        /// Date de l'echeance
        /// </summary>
        [DataMember(Name = "L")]
        public DateTime? Date1
        {
			get { return _dateEcheance; }
			set { _dateEcheance = value; }
		}

        [DataMember(Name = "M")]
        public System.Nullable<System.DateTime> Date2
        {
			get { return _date2; }
			set { _date2 = value; }
		}

		/// <summary>
		/// Dossier
		/// </summary>
        [DataMember(Name = "B")]
        public Guid DossierId
        {
			get { return _dossierId; }
			set { _dossierId = value; }
		}

		/// <summary>
		/// Clé primaire
		/// </summary>
		[Lanlavik.Data.Key]
        [DataMember(Name = "A")]
        public Guid Id
        {
			get { return _id; }
			set { _id = value; }
		}

        [DataMember(Name = "E")]
        public string Libelle
        {
			get { return _libelle; }
			set { _libelle = value; }
		}

        /// <summary>
        /// The getter returns the stored list reference itself, so changes a caller makes to that
        /// list are seen by this object. The list is null until assigned.
        /// </summary>
        [DataMember(Name = "Q")]
        public List<LigneAffectationAnalytique> ListeAffectationAnalytique
        {
			get { return _listeAffectationAnalytique; }
			set { _listeAffectationAnalytique = value; }
		}

        /// <summary>
        /// Credit and debit are separate nullable amounts, each serialized under its own letter, H
        /// for credit and G for debit.
        /// </summary>
        [DataMember(Name = "H")]
        public System.Nullable<decimal> MontantCredit
        {
			get { return _montantCredit; }
			set { _montantCredit = value; }
		}

        [DataMember(Name = "G")]
        public System.Nullable<decimal> MontantDebit
        {
			get { return _montantDebit; }
			set { _montantDebit = value; }
		}

        /// <summary>
        /// The VAT amounts follow the same credit/debit split, under K and J.
        /// </summary>
        [DataMember(Name = "K")]
        public System.Nullable<decimal> MontantTvaCredit
        {
			get { return _montantTvaCredit; }
			set { _montantTvaCredit = value; }
		}

        [DataMember(Name = "J")]
        public System.Nullable<decimal> MontantTvaDebit
        {
			get { return _montantTvaDebit; }
			set { _montantTvaDebit = value; }
		}

        /// <summary>
        /// Non-nullable int, so an unset order number reads as 0.
        /// </summary>
        [DataMember(Name = "R")]
        public int NoOrdre
        {
			get { return _noOrdre; }
			set { _noOrdre = value; }
		}

        [DataMember(Name = "F")]
        public string Numero
        {
			get { return _numeroPiece; }
			set { _numeroPiece = value; }
		}

		/// <summary>
		/// Clé étrangère
		/// </summary>
        [DataMember(Name = "P")]
        public Guid OperationReleveId
        {
			get { return _operationReleveId; }
			set { _operationReleveId = value; }
		}

        [DataMember(Name = "N")]
        public System.Nullable<decimal> Quantite1
        {
			get { return _quantite1; }
			set { _quantite1 = value; }
		}

        [DataMember(Name = "O")]
        public System.Nullable<decimal> Quantite2
        {
			get { return _quantite2; }
			set { _quantite2 = value; }
		}

        [DataMember(Name = "I")]
        public System.Nullable<decimal> TauxTva
        {
			get { return _tauxTva; }
			set { _tauxTva = value; }
		}

        /// <summary>
        /// Nullable, so a movement may carry no VAT id.
        /// </summary>
        [DataMember(Name = "C")]
        public System.Nullable<Guid> TvaId
        {
			get { return _tvaId; }
			set { _tvaId = value; }
		}
        #endregion
    }
}
