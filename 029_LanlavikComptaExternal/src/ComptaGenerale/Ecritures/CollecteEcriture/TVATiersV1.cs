using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// TVA des tiers d'un mouvement échangé
    /// </summary>
    [DataContract]
    public class TVATiersV1
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        [DataMember]
        public Guid? TVAId { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Nombre de lignes de tiers
        /// </summary>
        [DataMember]
        public int NbLigneTiers { get; set; }

        /// <summary>
        /// La ligne est ignorée
        /// </summary>
        [DataMember]
        public bool EstIgnore { get; set; }

        /// <summary>
        /// Mode de traitement de la TVA sur encaissements
        /// </summary>
        [DataMember]
        public ModeTraitementEncaisV1? ModeTraitementEncais { get; set; }

        /// <summary>
        /// Montant hors taxes au débit
        /// </summary>
        [DataMember]
        public decimal? MontantHTDebit { get; set; }

        /// <summary>
        /// Montant hors taxes au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantHTCredit { get; set; }

        /// <summary>
        /// Montant de TVA au débit
        /// </summary>
        [DataMember]
        public decimal? MontantTVADebit { get; set; }

        /// <summary>
        /// Montant de TVA au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantTVACredit { get; set; }
    }
}
