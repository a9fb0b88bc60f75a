/*
 * Serializable parameter line for stock distribution settings, tied to a dossier. It holds an
 * account interval, the in-store and in-progress stock class and category codes with their
 * accounts, and a split flag for each side. It also holds four enum choices: date, quantity,
 * quantity carry-over and distribution type.
 */
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    [DataContract]
    public class LigneParamStocksApproGL
    {
        /// <summary>
        /// Numero is a plain int that defaults to 0. Nothing here keeps it unique within a
        /// ParamStocksApproGL.Lignes list.
        /// </summary>
        [DataMember]
        public int Numero { get; set; }

        [DataMember]
        public string CodeCategorieStockMagasin { get; set; }

        [DataMember]
        public string CompteDebutIntervalle { get; set; }

        [DataMember]
        public string CompteFinIntervalle { get; set; }

        [DataMember]
        public string CodeClasseStockEnCours { get; set; }

        [DataMember]
        public string CodeCategorieStockEnCours { get; set; }

        [DataMember]
        public string LibelleVentilationEnCours { get; set; }

        [DataMember]
        public bool EstEclateLigneStockMagasin { get; set; }

        [DataMember]
        public bool EstEclateLigneStockEnCours { get; set; }

        /// <summary>
        /// The four enum members are non-nullable, so each line always holds a value for them, the
        /// enum's zero value when unset.
        /// </summary>
        [DataMember]
        public TypeDateVentilStocks TypeDateVentilStocks { get; set; }

        [DataMember]
        public TypeQteVentilStocks TypeQteVentilStocks { get; set; }

        [DataMember]
        public TypeRepriseQteVentilStocks TypeRepriseQteVentilStocks { get; set; }

        [DataMember]
        public TypeVentilationStocks TypeVentilationStocks { get; set; }

        [DataMember]
        public string CompteEnCours { get; set; }

        [DataMember]
        public string CompteMagasin { get; set; }

        [DataMember]
        public string CodeClasseStockMagasin { get; set; }

        [DataMember]
        public string CodeAxe { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }
    }
}
