/*
 * Describes a container as a tree. Each description holds child container descriptions and leaf
 * element descriptions, along with the business infos it inherits, and the whole tree is written
 * and read as a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Description d'un conteneur : les conteneurs et les éléments qu'il contient.
    /// </summary>
    [DataContract]
    public class ContainerDescription : ElementBaseDescription
    {
        [DataMember(Name = "ContainerDescriptions")]
        private List<ContainerDescription> _containerDescriptions = new List<ContainerDescription>();

        [DataMember(Name = "ElementDescriptions")]
        private List<ElementDescription> _elementDescriptions = new List<ElementDescription>();

        /// <summary>
        /// Conteneurs contenus.
        /// </summary>
        public IList<ContainerDescription> ContainerDescriptions
        {
            // The null check matters after deserialization, because DataContractSerializer does
            // not run field initializers. If the data lacks this member, the field stays null, and
            // the getter then creates an empty list so callers can still add children.
            get { return _containerDescriptions ?? (_containerDescriptions = new List<ContainerDescription>()); }
        }

        /// <summary>
        /// Éléments contenus.
        /// </summary>
        public IList<ElementDescription> ElementDescriptions
        {
            get { return _elementDescriptions ?? (_elementDescriptions = new List<ElementDescription>()); }
        }
    }
}
