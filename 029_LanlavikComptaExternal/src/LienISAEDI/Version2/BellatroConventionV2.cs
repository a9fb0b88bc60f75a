using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Convention EDI d'un exercice
    /// </summary>
    [DataContract]
    public class BellatroConventionV2
    {
        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Destinataires
        /// </summary>
        [DataMember]
        public List<string> ListeLibelleDestinataire { get; set; }
    }
}
