using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Résultat de l'opération du service des licences installées.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class InstallLicenceResponse : ResponseBase
    {
    }
}
