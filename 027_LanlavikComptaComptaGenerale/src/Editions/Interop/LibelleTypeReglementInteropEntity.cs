/*
 * Pairs an int Value with its Libelle text, both data members of a contract that uses an empty
 * namespace.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class LibelleTypeReglementInteropEntity
    {
        #region Proprietes

        #region Value

        [DataMember()]
        public int Value { get; set; }

        #endregion

        #region Libelle

        [DataMember()]
        public string Libelle { get; set; }

        #endregion

        #endregion
    }
}
