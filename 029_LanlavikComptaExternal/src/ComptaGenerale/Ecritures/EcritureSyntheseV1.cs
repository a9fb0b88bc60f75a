using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Synthèse d'une écriture échangée (journal, pièce, compte de contrepartie et soldes HT, TVA, TTC)
    /// </summary>
    [DataContract]
    public class EcritureSyntheseV1
    {
        /// <summary>
        /// Obtient ou définit l'id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id de l'écriture
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du journal
        /// </summary>
        [DataMember]
        public Guid JournalId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du compte de contrepartie
        /// </summary>
        [DataMember]
        public Guid? CptContrepartieId { get; set; }

        /// <summary>
        /// Obtient ou définit la date de l'écriture
        /// </summary>
        [DataMember]
        public DateTime DtEcriture { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de pièce
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du compte
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'écriture
        /// </summary>
        [DataMember]
        public string LibelleEcriture { get; set; }

        /// <summary>
        /// Obtient ou définit le solde hors taxes
        /// </summary>
        [DataMember]
        public decimal? SoldeHT { get; set; }

        /// <summary>
        /// Obtient ou définit le solde de TVA
        /// </summary>
        [DataMember]
        public decimal? SoldeTVA { get; set; }

        /// <summary>
        /// Obtient ou définit le solde toutes taxes comprises
        /// </summary>
        [DataMember]
        public decimal? SoldeTTC { get; set; }

        /// <summary>
        /// Obtient ou définit le nombre de mouvements
        /// </summary>
        [DataMember]
        public int NbMouvement { get; set; }

        /// <summary>
        /// Indique si l'écriture est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Obtient ou définit la clé de la ligne
        /// </summary>
        [DataMember]
        public Guid Key { get; set; }
    }
}
