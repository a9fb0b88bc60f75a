using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Catégorie juridique
    /// </summary>
    [DataContract]
    public class CategorieJuridique
    {
        #region Code INSEE

        /// <summary>
        /// Code INSEE de la société
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string CodeInsee { get; set; }
        #endregion

        #region Libellé complet

        /// <summary>
        /// Libellé complet porté par le Code INSEE de la catégorie juridique
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle { get; set; }

        #endregion

        #region Libellé court

        /// <summary>
        /// Libellé court porté par le Code INSEE de la catégorie juridique (par exemple SA, SARL...)
        /// </summary>
        [DataMember(Name = "C")]
        public string LibelleCourt { get; set; }
        #endregion
    }
}
