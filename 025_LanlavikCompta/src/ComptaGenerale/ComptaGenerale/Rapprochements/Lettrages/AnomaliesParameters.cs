/*
 * Carries the parameters of an anomalies request as a WCF message contract: an entreprise Guid, a
 * range of account codes and a date range, each sent as a SOAP header rather than in the message
 * body.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [MessageContract]
    public class AnomaliesParameters : ParametersBase
    {
        [MessageHeader]
        public Guid EntrepriseId { get; set; }

        [MessageHeader]
        public string CompteDebut { get; set; }

        [MessageHeader]
        public string CompteFin { get; set; }

        /// <summary>
        /// DateDebut and DateFin are not nullable, so a date that is never set arrives as
        /// DateTime.MinValue.
        /// </summary>
        [MessageHeader]
        public DateTime DateDebut { get; set; }

        [MessageHeader]
        public DateTime DateFin { get; set; }
    }
}
