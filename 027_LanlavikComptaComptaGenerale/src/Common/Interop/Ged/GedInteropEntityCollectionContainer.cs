using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged
{
    /// <summary>
    /// Container contenant la liste des fichiers et les informations du contexte
    /// </summary>
    [DataContract(Namespace = "")]
    public class GedInteropEntityCollectionContainer
    {
        /// <summary>
        /// Gets or sets the identifiant.
        /// </summary>
        /// <value>
        /// Contient l'identifiant technique de l'interopGED pour un suivi interne.
        /// </value>
        [DataMember(Order = 0)]
        public Guid Identifiant { get; set; }
        /// <summary>
        /// Gets or sets the provenance de l'appel
        /// </summary>
        /// <value>
        /// modalité dans laquelle l'appel est fait.
        /// </value>
        [DataMember(Order = 1)]
        public string Provenance { get; set; }
        /// <summary>
        /// Gets or sets the exercice id.
        /// </summary>
        /// <value>
        /// The exercice id.
        /// </value>
        [DataMember(Order = 2)]
        public int Exercice { get; set; }
        /// <summary>
        /// Gets or sets the repertoire id.
        /// </summary>
        /// <value>
        /// The repertoire id.
        /// </value>
        [DataMember(Order = 3)]
        public string Repertoire { get; set; }
        /// <summary>
        /// Gets or sets the viewer ID for the file.
        /// </summary>
        /// <value>
        /// The viewer ID for the file.
        /// </value>
        [DataMember]
        public string ViewerId { get; set; }
        /// <summary>
        /// Gets or sets the PreTitre du fichier pour depot en GED.
        /// </summary>
        [DataMember(Order = 5)]
        public string PreTitre { get; set; }
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DataMember(Order = 6)]
        public List<GedInteropEntity> Items { get; set; }
    }

    /// <summary>
    /// Container contenant plusieurs container contenant une liste de fichiers et les informations du contexte
    /// </summary>
    [DataContract(Namespace = "")]
    public class GedInteropEntityCollectionContainerContainer
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DataMember]
        public List<GedInteropEntityCollectionContainer> Items { get; set; }
    }
}
