using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations de TVA d'un mouvement échangé
    /// </summary>
    [DataContract]
    public class MvtInfosTVAV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        [DataMember]
        public Guid? TVAId { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Taux de prorata
        /// </summary>
        [DataMember]
        public decimal? TauxProrata { get; set; }

        /// <summary>
        /// Montant hors taxes
        /// </summary>
        [DataMember]
        public decimal? MontantHT { get; set; }

        /// <summary>
        /// Date de déclaration de TVA
        /// </summary>
        [DataMember]
        public DateTime? DateDeclTVA { get; set; }

        /// <summary>
        /// Le mouvement est ignoré de la TVA sur encaissements
        /// </summary>
        [DataMember]
        public bool EstIgnoreEncais { get; set; }

        /// <summary>
        /// Provenance du mouvement
        /// </summary>
        [DataMember]
        public ProvenanceMouvementV1 ProvenanceMouvement { get; set; }

        /// <summary>
        /// Type de mouvement de TVA
        /// </summary>
        [DataMember]
        public TypeMouvementTVAV1? TypeMouvementTVA { get; set; }
    }
}
