using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Diffusions
{
    /// <summary>
    /// Message contract for extracting a standard scenario; Definition and EstServiceDistant are
    /// headers added to the members inherited from ParametersBase.
    /// </summary>
    [MessageContract()]
    public class ParamExtractionScenarioStd : ParametersBase
    {
        /// <summary>
        /// Objets éChanges
        /// </summary>
        [MessageHeader]
        public Definition Definition { get; set; }

        /// <summary>
        /// Permet de cliquer sur ok lors de l'utilisation d'un service distant (SBC par exemple)
        /// </summary>
        [MessageHeader]
        public bool EstServiceDistant { get; set; }
    }
}
