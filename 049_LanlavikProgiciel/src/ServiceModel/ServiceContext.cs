namespace Lanlavik.Progiciel.ServiceModel
{
    using System;
    using System.IO;

    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;

    /// <summary>
    /// Contexte d'exécution d'une opération côté service : celui du client qui l'a appelée, ou celui que l'opération
    /// reçoit en paramètre (<see cref="ContextBase.CopyFromExternalContext"/>).
    /// </summary>
    public class ServiceContext : ContextBase
    {
        [ThreadStatic]
        private static ServiceContext _current;

        private InstalledLicence _installedLicence;

        /// <summary>
        /// Contexte de l'opération en cours sur le thread courant
        /// </summary>
        public static ServiceContext Current
        {
            get { return _current ?? (_current = new ServiceContext()); }
        }

        /// <summary>
        /// Application appelante, d'après le radical transmis par son contexte ; <see cref="Progiciel.RadicalApplication.None"/>
        /// quand le radical est absent ou ne désigne aucune application connue
        /// </summary>
        public RadicalApplication RadicalApplication
        {
            get
            {
                RadicalApplication application;
                string radical = RadicalApplicationName;
                return !string.IsNullOrEmpty(radical) && Enum.TryParse(radical, true, out application) && Enum.IsDefined(typeof(RadicalApplication), application)
                    ? application
                    : RadicalApplication.None;
            }
        }

        /// <summary>
        /// Licence installée du client appelant pour son domaine et son application ("IS-" suivi du radical),
        /// lue une fois par contexte auprès du service des licences installées.
        /// </summary>
        /// <exception cref="CriticalProtectionException">Aucune licence lisible n'est installée pour l'appelant</exception>
        public InstalledLicence InstalledLicence
        {
            get
            {
                if (_installedLicence == null)
                {
                    byte[] usedVolumes = null;
                    BusinessResult br = null;
                    InstalledLicence licence = InstalledLicenceProvider.GetLicence(ClientId, DomainId, "IS-" + RadicalApplicationName, LireFluxLicence, ref usedVolumes, ref br);
                    if (licence == null || (br != null && !br.IsSuccess))
                    {
                        string message = br != null && br.HasViolations() ? br.AllViolations()[0].Message : string.Empty;
                        throw new CriticalProtectionException(message);
                    }
                    licence.UsedVolumesData = usedVolumes;
                    _installedLicence = licence;
                }
                return _installedLicence;
            }
            set { _installedLicence = value; }
        }

        /// <summary>
        /// Renseigne ce contexte à partir d'un contexte externe, le radical de l'application appelante compris
        /// </summary>
        /// <param name="externalContext">Contexte externe reçu</param>
        public override void CopyFromExternalContext(ExternalContextBase externalContext)
        {
            base.CopyFromExternalContext(externalContext);
            ExternalContextV1 contexteV1 = externalContext as ExternalContextV1;
            if (contexteV1 != null)
            {
                RadicalApplicationName = contexteV1.RadicalApplication;
            }
        }

        private static Stream LireFluxLicence(string clientId, int domainId, string applicationName, out string dateOfLastUse, out DateTime systemDate, out bool updated, out byte[] usedVolumes, out BusinessResult br)
        {
            GetLicenceParameters parameters = new GetLicenceParameters();
            parameters.ClientId = clientId;
            parameters.DomainId = domainId;
            parameters.ApplicationName = applicationName;

            GetLicenceResponse response = ServiceProviderHelper<IInstalledLicenceService>.Instance.GetLicence(parameters);
            dateOfLastUse = response.DateOfLastUse;
            systemDate = response.SystemDate;
            updated = response.Updated;
            usedVolumes = response.UsedVolumes;
            br = response.Br;
            return response.Br.HasViolations() ? null : response.Stream;
        }

        /// <summary>
        /// Ouvre le contexte d'une opération, copié du contexte de l'appelant
        /// </summary>
        /// <param name="callerContext">Contexte de l'appelant, null pour un contexte vide</param>
        /// <returns>Contexte ouvert avant celui-ci, à rendre à <see cref="EndCall"/></returns>
        internal static ServiceContext BeginCall(ContextBase callerContext)
        {
            ServiceContext precedent = _current;
            _current = new ServiceContext();
            if (callerContext != null)
            {
                _current.CopyFrom(callerContext);
                ClientContext clientContext = callerContext as ClientContext;
                if (clientContext != null)
                {
                    _current._installedLicence = clientContext.InstalledLicence;
                }
            }
            return precedent;
        }

        /// <summary>
        /// Referme le contexte d'une opération
        /// </summary>
        /// <param name="previousContext">Contexte renvoyé par <see cref="BeginCall"/></param>
        internal static void EndCall(ServiceContext previousContext)
        {
            _current = previousContext;
        }
    }
}
