using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Paramètres nécessaires au calcul de cumul mouvement
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamCumulMouvement
    {
        /// <summary>
        /// DateDebut de la période sur laquelle calculer les cumul mouvements
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// DateFin de la période sur laquelle calculer les cumul mouvements
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Si le cumul de crédit est à reporter à nouveau en fonction des caractéristiques des comptes
        /// </summary>
        [DataMember(Order = 2)]
        public bool GestionCumulCreditANouveau { get; set; }

        /// <summary>
        /// Si le cumul de débit est à reporter à nouveau en fonction des caractéristiques des comptes
        /// </summary>
        [DataMember(Order = 3)]
        public bool GestionCumulDebitANouveau { get; set; }

        /// <summary>
        /// La liste des intervalles de comptes
        /// </summary>
        [DataMember(Order = 4)]
        public ListeIntervallesComptes IntervallesComptes { get; set; }

        /// <summary>
        /// La liste des types de journaux à exclure du calcul
        /// </summary>
        [DataMember(Order = 5)]
        public ListeTypeJournauxExclus TypeJournauxExclus { get; set; }

        /// <summary>
        /// La liste des intervalles de comptes à exclure du caslul
        /// </summary>
        [DataMember(Order = 6)]
        public ListeIntervallesComptesExclus IntervallesComptesExclus { get; set; }
    }
}
