/*
 * Data contract for DataTable fields passed to a VAT routine: class, code, exercise, an Etalon
 * flag, a VAT list string and a Socie value.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Paramètre représentant les champs de la DataTable dans la méthode BControlesTva.CtrlTva
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeTVAInteropParam
    {
        /// <summary>
        /// Order values 0 to 5 fix the serialized member sequence, and the empty contract namespace
        /// leaves the elements unqualified.
        /// </summary>
        [DataMember(Order = 0)]
        public String Classe { get; set; }

        [DataMember(Order = 1)]
        public String CodeTVA { get; set; }

        [DataMember(Order = 2)]
        public Int32 Exo { get; set; }

        [DataMember(Order = 3)]
        public Boolean GestionEtalon { get; set; }

        [DataMember(Order = 4)]
        public String ListeTva { get; set; }

        [DataMember(Order = 5)]
        public String Socie { get; set; }
    }
}
