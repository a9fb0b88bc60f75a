/*
 * Carries the date and the kind of data for deleting history. DatePurge is a non-nullable
 * DateTime, so it is DateTime.MinValue when unset.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.Enumerations;

    #endregion

    [DataContract]
    public class FiltrePurgeHistoriqueSuppression
    {
        [DataMember]
        public DateTime DatePurge { get; set; }
        [DataMember]
        public TypeDonneePurge TypeDonneePurge { get; set; }
    }
}
