/*
 * Reads the application name from an XML service-model config file next to the current assembly
 * and caches it for the process. The file name is the client RadicalApplication setting, or the
 * service ConfigFilePrefix when that is empty, followed by ".Servicemodel.Application.config". The
 * first element named application, matched case-insensitively, supplies the attribute named by
 * ConstClass.AttributeName. If there is no such element, the result is an empty string.
 */
namespace Lanlavik.Progiciel
{
    using System;
    using System.IO;
    using System.Xml;

    using Lanlavik.Configuration;
    using Lanlavik.Data;
    using Lanlavik.IO;
    using Lanlavik.ServiceModel;

    internal static class ApplicationInformationHelper
    {
        private static readonly Lazy<string> _applicationName = new Lazy<string>(() => LoadApplicationName());

        private static string LoadApplicationName()
        {
            string configFileName = SetupParameters.Default.Client.RadicalApplication;
            if (configFileName.IsNullOrEmpty())
            {
                configFileName = SetupParameters.Default.Service.ConfigFilePrefix;
            }

            string serverServiceModelConfigFileName = Path.Combine(
                PathUtils.GetCurrentAssemblyPath(),
                configFileName + ".Servicemodel.Application.config");

            using (XmlTextReader reader = new XmlTextReader(serverServiceModelConfigFileName))
            {
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element &&
                        reader.Name.Equals("application", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return reader[ConstClass.AttributeName];
                    }
                }
            }

            return string.Empty;
        }

        internal static string GetApplicationName()
        {
            string applicationName = null;

            try
            {
                // A Lazy<T> built from a factory caches a thrown exception, so a missing or
                // unreadable file makes every call return null, not only the first.
                applicationName = _applicationName.Value;
            }
            catch (Exception)
            {
            }

            return applicationName;
        }
    }
}
