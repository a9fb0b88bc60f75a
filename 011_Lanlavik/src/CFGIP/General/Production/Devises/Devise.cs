using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Devise gérée par le système, avec ses taux bancaires et fiscaux
    /// </summary>
    [DataContract]
    public class Devise
    {
        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Libellé de la devise
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Symbole de la devise
        /// </summary>
        [DataMember]
        public string Symbole { get; set; }

        /// <summary>
        /// Précision des prix unitaires
        /// </summary>
        [DataMember]
        public int PrecisionPu { get; set; }

        /// <summary>
        /// Taux bancaires et fiscaux de la devise
        /// </summary>
        [DataMember]
        public List<TauxBancaireFiscal> ListeTauxBancaireFiscaux { get; set; }
    }
}
