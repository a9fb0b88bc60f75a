/*
 * WCF streaming parameters for a tiers list request, with the filter object sent as a message
 * header.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class TiersInfosListeStreamParameters : StreamParameters
    {
        [MessageHeader]
        public FiltreTiersListe Filtres { get; set; }
    }
}
