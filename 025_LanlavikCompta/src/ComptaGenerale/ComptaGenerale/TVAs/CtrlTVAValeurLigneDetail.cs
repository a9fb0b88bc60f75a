/*
 * Data contract for one detail row of a VAT control line: an account, a label, an amount, a
 * display order and a list of per-rate values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe représentant les valeurs du détail d'une ligne du contrôle de la TVA
    /// </summary>
    [DataContract]
    public class CtrlTVAValeurLigneDetail
    {
        #region Constructeurs

        public CtrlTVAValeurLigneDetail()
        {
            // The list starts empty so callers can add rate values without a null check.
            // DataContractSerializer does not run this constructor, so after deserialization the
            // list holds whatever the payload carried, which may be null.
            ListeCtrlTVAValeurLigneTaux = new List<CtrlTVAValeurLigneTaux>();
        }
        #endregion Constructeurs

        #region Propriétés

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public bool EstModifieManuellement { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public int Ordre { get; set; }

        [DataMember]
        public List<CtrlTVAValeurLigneTaux> ListeCtrlTVAValeurLigneTaux { get; set; }
        #endregion Propriétés
    }
}
