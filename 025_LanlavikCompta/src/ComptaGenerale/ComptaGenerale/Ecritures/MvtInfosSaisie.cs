/*
 * Holds the values typed in for a movement: a product code, two dates, a qualifier, five
 * quantities, a label and a number, each a [DataMember] property over its own backing field.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class MvtInfosSaisie : IMvtInfosSaisie
    {
        private string _codeProduit;
        private DateTime? _date1;
        private DateTime? _date2;
        private Guid _id;
        private QualifiantMouvement? _qualifiantMouvement;
        private decimal? _quantite1;
        private decimal? _quantite2;
        private decimal? _quantite3;
        private decimal? _quantite4;
        private decimal? _quantite5;
        private string _libelle;
        private string _numero;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public string CodeProduit { get => _codeProduit; set => _codeProduit = value; }

        [DataMember(Name = "C")]
        public DateTime? Date1 { get => _date1; set => _date1 = value; }

        [DataMember(Name = "D")]
        public DateTime? Date2 { get => _date2; set => _date2 = value; }

        [DataMember(Name = "E")]
        public QualifiantMouvement? QualifiantMouvement { get => _qualifiantMouvement; set => _qualifiantMouvement = value; }

        [DataMember(Name = "F")]
        public decimal? Quantite1 { get => _quantite1; set => _quantite1 = value; }

        [DataMember(Name = "G")]
        public decimal? Quantite3 { get => _quantite3; set => _quantite3 = value; }

        [DataMember(Name = "H")]
        public decimal? Quantite5 { get => _quantite5; set => _quantite5 = value; }

        [DataMember(Name = "I")]
        public decimal? Quantite2 { get => _quantite2; set => _quantite2 = value; }

        [DataMember(Name = "J")]
        public decimal? Quantite4 { get => _quantite4; set => _quantite4 = value; }

        /// <summary>
        /// Libelle and Numero are plain strings with no length, null or empty check in this class.
        /// </summary>
        [DataMember(Name = "K")]
        public string Libelle { get => _libelle; set => _libelle = value; }

        [DataMember(Name = "L")]
        public string Numero { get => _numero; set => _numero = value; }
    }
}
