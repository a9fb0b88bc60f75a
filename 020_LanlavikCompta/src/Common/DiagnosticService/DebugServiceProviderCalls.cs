#if !COTSTARTER
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Windows;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.Common.DiagnosticService
{
    /// <summary>
    /// Gère l'enregistrement dans le log de Sydoniaweb des appels de service
    /// </summary>
    public class DebugServiceProviderCalls : IServiceProviderCallEvents
    {
        private readonly string _logFilePath;
        private readonly string _idName;
        private int _numLine;
        private DateTime _statTimeRegister;
        private readonly int _idOwnerThread;
        private string _lineValue;

        /// <summary>
        /// Crée une instance de DebugServiceProviderCalls
        /// </summary>
        /// <param name="idName">Identifiant de la session</param>
        /// <param name="logFilePath">Fichier log </param>
        public DebugServiceProviderCalls(string idName, string logFilePath)
        {
            _idName = idName ?? "";
            _logFilePath = logFilePath;
            _idOwnerThread = Thread.CurrentThread.ManagedThreadId;

            string fileFolder = Path.GetDirectoryName(_logFilePath);
            if (!Directory.Exists(fileFolder))
            {
                Directory.CreateDirectory(fileFolder);
            }
        }

        /// <summary>
        /// Ajoute une ligne dans le fichier
        /// </summary>
        private void InternalWriteLine(string line)
        {
            using (var writer = new StreamWriter(_logFilePath, true))
            {
                writer.WriteLine(line);
            }
            _numLine++;
        }

        /// <summary>
        /// Ajoute une ligne dans le fichier
        /// </summary>
        public void WriteLine(string line)
        {
            if (_idOwnerThread == Thread.CurrentThread.ManagedThreadId)
            {
                InternalWriteLine(line);
            }
            else
            {
                ApplicationBase.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate ()
                { InternalWriteLine(line); }));
            }
        }

        /// <summary>
        /// Formateur de la nature de la ligne
        /// </summary>
        private string BuildLine(string nature, int num, int nbCall, int threadId, string serviceName, string methodName, string protocol, string hostAddress, string fullAddress, int elapsedTime)
        {
            string time;

            DateTime now = DateTime.Now;
            now = now.ToLocalTime();
            time = now.ToString(CultureInfo.CurrentCulture);

            return string.Format(CultureInfo.InvariantCulture, _lineValue,
                nature, num, nbCall, threadId, time, serviceName, methodName, protocol, hostAddress, fullAddress, elapsedTime);
        }

        /// <summary>
        /// Log en string.
        /// </summary>
        /// <param name="serviceInfos">description du service</param>
        private void LogInformations(CallDescription serviceInfos)
        {
            double elapsedTime = new TimeSpan(DateTime.Now.Ticks - ((DateTime)serviceInfos.State).Ticks).TotalMilliseconds;
            WriteLine(BuildLine("Call",
                _numLine,
                serviceInfos.NumCall,
                Thread.CurrentThread.ManagedThreadId,
                serviceInfos.ServiceName, serviceInfos.MethodName,
                serviceInfos.ServiceEndpointInformation.UriSchemeInformation,
                serviceInfos.ServiceEndpointInformation.UriHostInformation + (serviceInfos.ServiceEndpointInformation.UriPort == -1 ? "" : serviceInfos.ServiceEndpointInformation.UriPort.ToString(CultureInfo.InvariantCulture)),
                serviceInfos.ServiceEndpointInformation.UriAddressInformation,
                Convert.ToInt32(elapsedTime)));
        }

        /// <summary>
        /// Gère l'enregistrement au démarrage de l'application.
        /// </summary>
        /// <param name="owner">description du service</param>
        void IServiceProviderCallEvents.OnRegister(ServiceProvider owner)
        {
            _statTimeRegister = DateTime.Now;
            ServiceProvider currentServiceProvider = owner;

            var fileIsNew = File.Exists(_logFilePath) == false;

            using (var writer = new StreamWriter(_logFilePath, true))
            {
                if (fileIsNew)
                {
                    writer.WriteLine("Nature\tNum\tNbCall\tThreadId\tIdName\tStartTime\tTime\tServiceName\tMethodName\tProtocol\tHostAddress\tFullAddress\tElapsedTime(ms)\tSimulateLatencyTime(ms)\tApplicationName\tApplicationVersion\tApplicationVersionBaseMin\tApplicationVersionBaseMax\tVersionLanlavikNet");
                }
                _lineValue = "{0}\t{1}\t{2}\t{3}\t" + _idName + "\t" + DateTime.Now.ToLocalTime().ToString() + "\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t"
                    + currentServiceProvider.LatencyTime.ToString(CultureInfo.InvariantCulture) + "\t"
                    + ConfigDeployment.ApplicationInformations.ApplicationName + "\t"
                        + ConfigDeployment.ApplicationInformations.Version + "\t"
                        + ConfigDeployment.ApplicationInformations.VersionBaseMin + "\t"
                        + ConfigDeployment.ApplicationInformations.VersionBaseMax + "\t"
                        + Assembly.GetExecutingAssembly().GetName().Version?.ToString();
                writer.WriteLine(BuildLine("Start", _numLine++, 0, _idOwnerThread, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0));
            }
        }

        /// <summary>
        /// Gère l'enregistrement à l'arrêt de l'application.
        /// </summary>
        void IServiceProviderCallEvents.OnUnRegister()
        {
            double elapsedTime = new TimeSpan(DateTime.Now.Ticks - _statTimeRegister.Ticks).TotalMilliseconds;

            using (var writer = new StreamWriter(_logFilePath, true))
            {
                writer.WriteLine(BuildLine("End", _numLine++, 0, _idOwnerThread, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, Convert.ToInt32(elapsedTime)));
            }
        }

        /// <summary>
        /// Gère l'enregistrement avant l'appel de service.
        /// </summary>
        /// <param name="serviceInfos">description du service</param>
        void IServiceProviderCallEvents.BeforeCall(CallDescription serviceInfos)
        {
            serviceInfos.State = DateTime.Now;
            LogInformations(serviceInfos);
        }

        /// <summary>
        /// Gère l'enregistrement après l'appel de service.
        /// </summary>
        /// <param name="serviceInfos">description du service</param>
        void IServiceProviderCallEvents.AfterCall(CallDescription serviceInfos)
        {
            LogInformations(serviceInfos);
        }

        public void OnCreateChannel(ChannelFactory channelFactory)
        {

        }
    }
}
#endif
