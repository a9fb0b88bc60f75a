using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Activation d'une licence sur le poste : auprès du serveur de licences quand le poste joint internet,
    /// sinon par la clé d'activation que l'utilisateur saisit.
    /// </summary>
    /// <remarks>
    /// Le serveur de licences ne fait pas partie de ces sources : son remplaçant refuse toute demande.
    /// La vérification d'une clé d'activation relève du format des licences du produit, absent lui aussi :
    /// aucune clé saisie n'est reconnue. Toute activation se termine donc par un refus.
    /// </remarks>
    public class ActivationProcessCore
    {
        private readonly IActivationProcessCoreData _data;

        public ActivationProcessCore(IActivationProcessCoreData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            _data = data;
        }

        /// <summary>
        /// Active la licence ; une activation refusée lève une <see cref="CriticalProtectionException"/>
        /// quand l'application ne peut plus s'ouvrir qu'en mode restreint, et laisse la licence en l'état sinon.
        /// </summary>
        public void ActivateLicence()
        {
            InstalledLicence licence = _data.InstalledLicence;
            if (licence == null)
            {
                throw new InvalidOperationException("Aucune licence à activer.");
            }

            byte[] installKey = _data.MachineId.ToByteArray();
            BusinessResult br = new BusinessResult();

            if (_data.IsConnected)
            {
                bool activationOnNewMachine;
                bool willUseTolerance;
                int numberOfPreviousActivations;
                BusinessResult remainingBr;
                bool canActivate = _data.CheckRemainingActivableMachine(licence.LicenceId, installKey, out activationOnNewMachine, out willUseTolerance, out numberOfPreviousActivations, out remainingBr);
                br.Merge(remainingBr);

                if (canActivate)
                {
                    Stream licenceStream;
                    BusinessResult keyBr;
                    byte[] activationKey = _data.GetActivationKey(installKey, out licenceStream, out keyBr);
                    br.Merge(keyBr);

                    if (activationKey != null && licenceStream != null && br.IsSuccess)
                    {
                        br.Merge(_data.InstallLicence(licenceStream));
                        if (br.IsSuccess)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                byte[] activationKey;
                if (_data.GetVisualActivationKey(installKey, out activationKey))
                {
                    br.AddError(FrameworkBusinessErrorKinds.ProtectionRef.LicenceRefused, ResourceTypes.Framework, "Licence.Licence.InvalidActivationKey");
                }
            }

            if (br.IsSuccess)
            {
                br.AddError(FrameworkBusinessErrorKinds.ProtectionRef.LicenceRefused, ResourceTypes.Framework, "Licence.Licence.ActivationRefused");
            }

            if (_data.ActivationRequired == ActivationRequired.ActivatedWithOnlyRestrictedMode)
            {
                string messages = string.Join(Environment.NewLine, br.Violations.Select(v => v.Message).ToArray());
                throw new CriticalProtectionException(string.Format(CultureInfo.InvariantCulture, "{0} ({1})", FrameworkResources.Instance.GetString("Licence.Licence.ActivationRefused"), messages));
            }
        }
    }
}
