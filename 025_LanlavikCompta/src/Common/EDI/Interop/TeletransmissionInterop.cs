using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Intéropérable d'une télétransmission EDI (TDFC, FEC, IDEP, FLE41, TDFC 2033...).
    /// </summary>
    [DataContract(Namespace = "")]
    public class TeletransmissionInterop
    {
        /// <summary>
        /// Code de l'état
        /// </summary>
        [DataMember(Order = 0)]
        public string CodeEtat { get; set; }

        /// <summary>
        /// Liste des destinataires de la télétransmission
        /// </summary>
        [DataMember(Order = 6)]
        public List<DestinataireEDIInterop> ListeDestinataires { get; set; }

        /// <summary>
        /// Code société
        /// </summary>
        [DataMember(Order = 2)]
        public string CodeSociete { get; set; }
        
        /// <summary>
        /// Date de début de période
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime DateDebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de période
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime DateFinPeriode { get; set; }
        
        /// <summary>
        /// Date de l'entité principale de la télétransmission EDI (Date du FEC...)
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DateEntitePrincipale { get; set; }

        /// <summary>
        /// Date de l'instance de données paramétrées de la télétransmission
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime DateInstance { get; set; }
        
        /// <summary>
        /// Indique si l'instance de données paramétrées de la télétransmission correspond à une instance travaux
        /// </summary>
        [DataMember(Order = 9)]
        public bool EstDmdeTravaux { get; set; }

        /// <summary>
        /// Millésime de l'état
        /// </summary>
        [DataMember(Order = 1)]
        public string Millesime { get; set; }
    
        /// <summary>
        /// Type de format (Texte 13, XML...)
        /// </summary>
        [DataMember(Order = 5)]
        public TTeleTransFormat TypeFormat { get; set; }
    }
}
