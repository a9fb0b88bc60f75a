/*
 * Response message contract returned when an entry is saved, carrying its last modification date.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [MessageContract]
    public class RetourSauverEcriture : StreamResponse
    {
        /// <summary>
        /// Sent as a message header rather than in the message body.
        /// </summary>
        [MessageHeader]
        public DateTime DateDerniereModif { get; set; }

        public Guid? IdModifEcritureANouveau { get; set; }
    }
}
