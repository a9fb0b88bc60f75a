using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Critères de calcul de l'échéancier d'un emprunt lus par le moteur
    /// </summary>
    [DataContract]
    public class CriteresCalculEcheancierEmpruntComptable
    {
        /// <summary>
        /// Critères simples
        /// </summary>
        [DataMember]
        public CriteresSimplesCalculEcheancierComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux d'intérêt par date
        /// </summary>
        [DataMember]
        public List<TauxSimpleEmpruntComptable> TauxInterets { get; set; }

        /// <summary>
        /// Déblocages de capital
        /// </summary>
        [DataMember]
        public List<DeblocageCapitalEmpruntComptable> DeblocagesCapital { get; set; }

        /// <summary>
        /// Paliers de versement
        /// </summary>
        [DataMember]
        public List<PalierEmpruntComptable> Paliers { get; set; }

        /// <summary>
        /// Assurance
        /// </summary>
        [DataMember]
        public AssuranceEmpruntComptable Assurance { get; set; }

        /// <summary>
        /// Autres frais
        /// </summary>
        [DataMember]
        public AutresFraisEmpruntComptable AutresFrais { get; set; }
    }
}
