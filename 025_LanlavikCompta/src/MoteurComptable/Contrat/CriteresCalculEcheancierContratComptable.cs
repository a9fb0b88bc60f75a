using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Critères de calcul de l'échéancier d'un contrat lus par le moteur
    /// </summary>
    [DataContract]
    public class CriteresCalculEcheancierContratComptable
    {
        /// <summary>
        /// Critères simples
        /// </summary>
        [DataMember]
        public CriteresSimplesCalculEcheancierContratComptable CriteresSimple { get; set; }

        /// <summary>
        /// Modalités de paiement
        /// </summary>
        [DataMember]
        public List<ModalitePaiementContratComptable> ModalitePaiement { get; set; }

        /// <summary>
        /// Levée d'option ou résiliation
        /// </summary>
        [DataMember]
        public LeveeOptionResiliationContrat LeveeOptionResiliation { get; set; }
    }
}
