/*
 * Holds the state of an edition screen as a serializable contract: the selected edition type, the
 * list of available types, and the rendering and export parameters. Only the [DataMember]
 * properties are carried by DataContractSerializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class EditionUI
    {
        [DataMember]
        public TypeEditionUI TypeEditionCourant { get; set; }

        /// <summary>
        /// Starts empty, so a new instance can be filled at once. The private setter still lets
        /// DataContractSerializer assign a deserialized list.
        /// </summary>
        private List<TypeEditionUI> _listetypeedition = new List<TypeEditionUI>();

        [DataMember]
        public List<TypeEditionUI> ListeTypeEdition
        {
            get
            {
                return _listetypeedition;
            }
            private set
            {
                _listetypeedition = value;
            }
        }

        [DataMember]
        public ParametresRenduEdition ParametresRendu { get; set; }

        [DataMember]
        public ParametresExportationEdition ParametresExportation { get; set; }
    }
}
