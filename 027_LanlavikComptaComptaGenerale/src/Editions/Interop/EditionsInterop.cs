/*
 * Defines the state and state-form records together with their list types and containers. Each
 * container exposes a read-only Items collection that callers fill in place. The XmlElement
 * attributes shape XmlSerializer output, while the DataContract namespace applies to
 * DataContractSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    public class EtatFormeInteropCollection : List<EtatFormeInterop>
    {
        
    }

    public class ListeEtatFormeInteropCollectionContainer
    {
        /// <summary>
        /// Created with the instance and never replaced, so Items is not null on a new container.
        /// XmlSerializer adds to such getter-only collections instead of assigning them.
        /// </summary>
        private EtatFormeInteropCollection _items = new EtatFormeInteropCollection();

        public EtatFormeInteropCollection Items
        {
            get { return _items; }
        }
    }

    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class EtatFormeInterop
    {
        [XmlElement()]
        public string CodeEtat { get; set; }

        [XmlElement()]
        public string TypeEdi { get; set; }

        [XmlElement()]
        public string Propriete { get; set; }

        /// <summary>
        /// These are plain ints, so an absent value reads as 0.
        /// </summary>
        [XmlElement()]
        public int FlGrille { get; set; }

        [XmlElement()]
        public int NrOrd { get; set; }
    }
    public class EtatInteropCollection : List<EtatInterop>
    {
    }

    public class ListeEtatInteropCollectionContainer
    {
        private EtatInteropCollection _items = new EtatInteropCollection();

        public EtatInteropCollection Items
        {
            get { return _items; }
        }
    }

    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class EtatInterop
    {
        [XmlElement()]
        public string Code { get; set; }

        [XmlElement()]
        public string TypeEdi { get; set; }

        [XmlElement()]
        public string Propriete { get; set; }
    }
}
