using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
    /// <summary>
    /// The export list is serialized with the definition.
    /// </summary>
    [DataContract]
    public class DefinitionEchangeIpa :DefinitionEchangeBasique
    {
        /// <summary>
        /// Liste des interfaces à exporter
        /// Ne contient que celles qui vont être exportées, selon ce qu'aura demandé l'utilisateur
        /// </summary>
        [DataMember]
        public List<InterfaceExportInterop> InterfacesAExporter { get; set; } 
    }
}
