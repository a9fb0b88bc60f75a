/*
 * Wraps a list of EnumEmetteurEcriture values in a data contract with an empty namespace, so the
 * list serializes as the single Items member of a container.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class EmetteurEcritureInteropCollectionContainer
    {
        [DataMember]
        public List<EnumEmetteurEcriture> Items
        {
            get { return _items; }
            private set { _items = value; }
        }
        /// <summary>
        /// New instances start with an empty list, and the private setter leaves only this class or
        /// the serializer able to replace it.
        /// </summary>
        private List<EnumEmetteurEcriture> _items = new List<EnumEmetteurEcriture>();
    }
}
