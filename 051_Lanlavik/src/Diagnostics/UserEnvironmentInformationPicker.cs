using System;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Fournit les informations sur l'environnement du poste (mémoire, système, couches installées...) :
    /// chaque dérivé donne celles qu'il connaît ; une information qui ne peut être lue est tracée et rendue vide.
    /// </summary>
    internal abstract class UserEnvironmentInformationPicker
    {
        /// <summary>
        /// Valeur de l'information demandée, vide si elle n'est pas connue ou ne peut être lue.
        /// </summary>
        public string GetInformation(UserEnvironmentInformation information)
        {
            try
            {
                return GetAnInformation(information) ?? string.Empty;
            }
            catch (Exception exception)
            {
                TraceEventParameters parameters = new TraceEventParameters();
                parameters.SetProperty("Information", information.ToString());
                parameters.SetProperty("Exception", exception.Message);
                Trace.TrackEvent(TrackEventName.UserEnvironmentInformationException, parameters);
                return string.Empty;
            }
        }

        /// <summary>
        /// Valeur de l'information demandée.
        /// </summary>
        protected abstract string GetAnInformation(UserEnvironmentInformation information);
    }
}
