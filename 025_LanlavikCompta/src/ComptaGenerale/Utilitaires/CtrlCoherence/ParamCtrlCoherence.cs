/*
 * Data contract with the single flag CorrigerAnomalies, which is false unless the caller sets it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    #endregion

    [DataContract]
    public class ParamCtrlCoherence
    {
        [DataMember]
        public Boolean CorrigerAnomalies { get; set; }
    }
}
