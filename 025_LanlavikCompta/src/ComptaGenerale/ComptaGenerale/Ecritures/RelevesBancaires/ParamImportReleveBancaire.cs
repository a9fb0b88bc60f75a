/*
 * Request message for importing a bank statement file. It adds the dossier, file name, machine
 * name, user code and calling module on top of the StreamParameters base.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [MessageContract]
    public class ParamImportReleveBancaire : StreamParameters
    {
        /// <summary>
        /// Each value is a WCF message header, so it travels apart from the message body.
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        [MessageHeader]
        public string NomFichier { get; set; }

        [MessageHeader]
        public string ComputerName { get; set; }

        [MessageHeader]
        public string UserCode { get; set; }

        [MessageHeader]
        public ModuleAppelant ModuleAppelant {get;set;}
    }
}
