/*
 * Wraps a list of LibelleTypeReglementInteropEntity in an empty-namespace data contract; Items is
 * null until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class LibelleTypeReglementInteropEntityCollectionContainer
    {
        #region Proprietes

        [DataMember()]
        public List<LibelleTypeReglementInteropEntity> Items { get; set; }

        #endregion
    }
}
