/*
 * Describes a graphic style by a string Id and a Libelle plus five int settings for colours, line
 * style, fill style and corner rounding, serialized as an empty-namespace data contract in the
 * given Order.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Ajout d'un style pour les éditions standard graphique
    /// </summary>
    [DataContract(Namespace = "")]
    public class StyleGraphiqueInteropEntity
    {
        #region Proprietes
        #region Id
        /// <summary>
        /// Id carries [Key] and has Order 0, so it is the first member serialized.
        /// </summary>
        [DataMember(Order = 0)]
        [Key]
        public string Id
        {
            get;
            set;
        }
        #endregion

        #region Libelle
        [DataMember(Order = 1)]
        public string Libelle
        {
            get;
            set;
        }
        #endregion

        #region CouleurFond
        /// <summary>
        /// The colours are plain ints, and this class does not define how they are encoded.
        /// </summary>
        [DataMember(Order = 2)]
        public int CouleurFond
        {
            get;
            set;
        }
        #endregion

        #region CouleurTrait
        [DataMember(Order = 3)]
        public int CouleurTrait
        {
            get;
            set;
        }
        #endregion

        #region StyleTrait
        [DataMember(Order = 4)]
        public int StyleTrait
        {
            get;
            set;
        }
        #endregion


        #region ArrondiAngle
        [DataMember(Order = 5)]
        public int ArrondiAngle
        {
            get;
            set;
        }
        #endregion

        #region StyleFond
        /// <summary>
        /// Orders 0 to 6 fix the sequence DataContractSerializer writes, so renumbering any of them
        /// changes the serialized form.
        /// </summary>
        [DataMember(Order = 6)]
        public int StyleFond
        {
            get;
            set;
        }
        #endregion
        #endregion // Proprietes
    }
}
