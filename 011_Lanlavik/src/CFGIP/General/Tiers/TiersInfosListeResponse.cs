/*
 * WCF response contract that returns the list of tiers rows, with the whole list carried as a
 * single message header.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class TiersInfosListeResponse : ResponseBase
    {
        [MessageHeader]
        public List<TiersInfosListe> ListeTiersInfosListe { get; set; }
    }
}
