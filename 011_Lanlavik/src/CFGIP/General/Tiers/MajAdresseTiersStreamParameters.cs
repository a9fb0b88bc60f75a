/*
 * WCF streaming parameters for updating tiers addresses, with the file name carried in a message
 * header.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class MajAdresseTiersStreamParameters : StreamParameters
    {
        [MessageHeader]
        public string NomFichier { get; set; }
    }
}
