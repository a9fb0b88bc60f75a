/*
 * Serializable container for a dossier's stock distribution parameters. It holds the dossier id
 * and the list of LigneParamStocksApproGL lines, each of which also carries a DossierId.
 */
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    //Entité grid contient objet et paramétres
    [DataContract]
    public class ParamStocksApproGL
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public List<LigneParamStocksApproGL> Lignes { get; set; }
    }
}
