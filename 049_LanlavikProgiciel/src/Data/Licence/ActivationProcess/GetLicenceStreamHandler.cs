using System;
using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Lecture du flux d'une licence installée auprès du service (voir <see cref="InstalledLicenceProvider.GetLicence"/>).
    /// </summary>
    public delegate Stream GetLicenceStreamHandler(string clientId, int domainId, string applicationName, out string dateOfLastUse, out DateTime systemDate, out bool updated, out byte[] usedVolumes, out BusinessResult br);
}
