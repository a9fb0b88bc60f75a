using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations de saisie d'un mouvement échangé
    /// </summary>
    [DataContract]
    public class MvtInfosSaisieV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Code produit
        /// </summary>
        [DataMember]
        public string CodeProduit { get; set; }

        /// <summary>
        /// Première date libre
        /// </summary>
        [DataMember]
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Seconde date libre
        /// </summary>
        [DataMember]
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Qualifiant du mouvement
        /// </summary>
        [DataMember]
        public QualifiantMouvementV1? QualifiantMouvement { get; set; }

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
    }
}
