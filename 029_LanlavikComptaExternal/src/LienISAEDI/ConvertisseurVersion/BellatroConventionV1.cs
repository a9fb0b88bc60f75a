using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Convention EDI d'un exercice
    /// </summary>
    [DataContract]
    public class BellatroConventionV1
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
