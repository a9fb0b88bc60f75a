using System;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Établit si la licence doit être activée sur le poste, et dans quel mode l'application reste ouverte
    /// en attendant.
    /// </summary>
    public class CheckActivationRequired
    {
        private readonly IActivationProcessCoreData _data;

        private readonly Version _applicationVersion;

        public CheckActivationRequired(IActivationProcessCoreData data, Version applicationVersion)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            _data = data;
            _applicationVersion = applicationVersion;
        }

        /// <summary>
        /// Pas d'activation pour une licence qui n'en demande pas, ni pour une activation qui court encore
        /// au-delà du délai d'avertissement ; mode entier pendant ce délai ; mode restreint une fois la date
        /// limite passée, sans date limite, ou pour une version antérieure à la version minimale d'activation.
        /// </summary>
        public ActivationRequired IsActivationRequired()
        {
            InstalledLicence licence = _data.InstalledLicence;
            if (licence == null || !licence.ActivationRequired)
            {
                return ActivationRequired.NotRequired;
            }

            if (_applicationVersion != null && _data.MinAuthorizedVersion != null && _applicationVersion < _data.MinAuthorizedVersion)
            {
                return ActivationRequired.ActivatedWithOnlyRestrictedMode;
            }

            if (!licence.ActivationExpirationDate.HasValue || _data.SystemDate.Date > licence.ActivationExpirationDate.Value.Date)
            {
                return ActivationRequired.ActivatedWithOnlyRestrictedMode;
            }

            if (_data.SystemDate.Date.AddDays(_data.WarningDelayBeforeActivation) >= licence.ActivationExpirationDate.Value.Date)
            {
                return ActivationRequired.ActivatedWithFullMode;
            }

            return ActivationRequired.NotRequired;
        }
    }
}
