using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    #region ModeVentileTVATaux enumeration
    /// <summary>
    /// Enumération des modes de ventilation des taux de TVA
    /// (valeur de la préférence <see cref="TypeParametrageTVA.ModeVentileTaux"/>)
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum ModeVentileTVATaux
    {
        /// <summary>
        /// Ventilation des taux à la mi de la déclaration
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        DeclarationALaMi
    }
    #endregion
}
