using System;
using System.Globalization;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Lecture de la licence installée d'un client, d'un domaine et d'une application.
    /// </summary>
    public static class InstalledLicenceProvider
    {
        private static DateTime _systemDate = DateTime.Now;

        /// <summary>
        /// Date du serveur, telle que la dernière lecture de licence l'a rapportée.
        /// </summary>
        public static DateTime SystemDate
        {
            get { return _systemDate; }
        }

        /// <summary>
        /// Lit la licence par <paramref name="getLicenceStream"/> ; null avec les violations dans
        /// <paramref name="br"/>, un résultat propre à cette lecture, quand le service n'en donne pas ou que son
        /// flux n'est pas une licence lisible.
        /// </summary>
        public static InstalledLicence GetLicence(string clientId, int domainId, string applicationName, GetLicenceStreamHandler getLicenceStream, ref byte[] usedVolumes, ref BusinessResult br)
        {
            if (getLicenceStream == null)
            {
                throw new ArgumentNullException("getLicenceStream");
            }

            string dateOfLastUse;
            DateTime systemDate;
            bool updated;
            BusinessResult streamBr;

            Stream stream = getLicenceStream(clientId, domainId, applicationName, out dateOfLastUse, out systemDate, out updated, out usedVolumes, out streamBr);
            if (systemDate != DateTime.MinValue)
            {
                _systemDate = systemDate;
            }

            br = new BusinessResult();

            if (streamBr != null)
            {
                br.Merge(streamBr);
            }

            if (stream == null)
            {
                if (br.IsSuccess)
                {
                    br.AddError(FrameworkBusinessErrorKinds.ProtectionRef.LicenceReadError, ResourceTypes.Framework, "Licence.Licence.NoLicence");
                }

                return null;
            }

            using (stream)
            {
                try
                {
                    InstalledLicence licence = LicenceDataContainer.GetInstalledLicenceFromStream(stream);
                    DateTime lastUse;
                    if (DateTime.TryParse(dateOfLastUse, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastUse))
                    {
                        licence.DateOfLastUse = lastUse;
                    }

                    return licence;
                }
                catch (LicenceFormatException e)
                {
                    Lanlavik.Diagnostics.Trace.Write(e);
                    br.AddError(FrameworkBusinessErrorKinds.ProtectionRef.LicenceReadError, ResourceTypes.Framework, "Licence.Licence.InvalidLicenceFormat");
                    return null;
                }
            }
        }
    }
}
