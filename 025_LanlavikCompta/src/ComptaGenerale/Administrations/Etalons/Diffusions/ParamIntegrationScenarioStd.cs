using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Diffusions
{
    /// <summary>
    /// Integration input that derives from StreamParameters, so the file arrives as a stream and
    /// Definition together with EstServiceDistant travel as headers beside it.
    /// </summary>
    [MessageContract()]
    public class ParamIntegrationScenarioStd : StreamParameters
    {
        /// <summary>
        /// Informations du client 
        /// </summary>
        [MessageHeader]
        public DefinitionRemontee Definition { get; set; }

        /// <summary>
        /// Permet de cliquer sur ok lors de l'utilisation d'un service distant (SBC par exemple)
        /// </summary>
        [MessageHeader]
        public bool EstServiceDistant { get; set; }
    }
}
