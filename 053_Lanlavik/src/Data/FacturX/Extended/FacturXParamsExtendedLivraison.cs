/*
 * Delivery data contract with a list of identifiers, a NomIntervenant, an address contract, an
 * optional effective delivery date and an IdentifiantAvisExpedition string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedLivraison
    {
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantLivraison> Identifiants { get; set; }

        [DataMember]
        public string NomIntervenant { get; set; }

        [DataMember]
        public FacturXParamsExtendedLivraisonAdresse Adresse { get; set; }

        /// <summary>
        /// Nullable, so "no date" is null rather than default(DateTime); ToDateTimeType in the
        /// extensions accepts this nullable type directly.
        /// </summary>
        [DataMember]
        public DateTime? DateEffectiveLivraison { get; set; }

        [DataMember]
        public string IdentifiantAvisExpedition { get; set; }
    }
}
