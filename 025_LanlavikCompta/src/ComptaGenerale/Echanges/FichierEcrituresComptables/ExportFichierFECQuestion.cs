using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Questions à poser avant l'export du fichier des écritures comptables (FEC).
    /// </summary>
    [DataContract]
    public class ExportFichierFECQuestion
    {
        /// <summary>
        /// Les à-nouveaux de transfert de solde sont absents.
        /// </summary>
        [DataMember]
        public bool QuestionAbsenceANDeTransfertSolde { get; set; }

        /// <summary>
        /// Des à-nouveaux ne sont pas validés.
        /// </summary>
        [DataMember]
        public bool QuestionPresenceANNonValide { get; set; }

        /// <summary>
        /// Des écritures ne sont pas validées.
        /// </summary>
        [DataMember]
        public bool QuestionPresenceEcritureNonValidee { get; set; }
    }
}
