using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Représentant Fiscal)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicRepresentantFiscal
    {
        #region PROPRIETES


        /// <summary>
        /// Le nom du représentant
        /// </summary>
        [DataMember]
        public string Nom { get; set; }


        /// <summary>
        /// Adresse du représentant fiscal
        /// </summary>
        [DataMember]
        public FacturXParamsBasicRepresentantFiscalAdresse Adresse { get; set; }


        /// <summary>
        /// Numéro d'identification en tant que redevable de TVA
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicIdentifiantTVARepresentantFiscal> IdentificationsTVA { get; set; }
        #endregion
    }
}
