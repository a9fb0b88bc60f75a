using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Règle de correspondance : un libellé d'origine (LibOrigineCorrespondance) est remplacé par
    /// LibRetenuCorrespondance pour un établissement donné. Elle n'est active que si
    /// EstActiveReleveBancaireCFONBCorrespondanceLib est vrai. L'ordre des membres ne change rien
    /// au DataContract, qui les sérialise par ordre alphabétique faute d'Order.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireCFONBCorrespondanceLib
    {
        /// <summary>
        /// Lib avec établissement correspondance
        /// </summary>
        [DataMember]
        public string EtablissementCorrespondance { get; set; }

        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Lib origine correspondance
        /// </summary>
        [DataMember]
        public string LibOrigineCorrespondance { get; set; }


        /// <summary>
        /// Lib retenu correspondance
        /// </summary>
        [DataMember]
        public string LibRetenuCorrespondance { get; set; }
    }
}
