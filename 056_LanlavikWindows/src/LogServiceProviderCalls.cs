/*
 * Appends one tab-separated line per service call to a log file, with a header row when the file
 * is new. OnRegister must run first: it stores the provider and builds the line template, baking
 * in the per-session values and leaving numbered placeholders for the per-call ones. AfterCall
 * formats a Call line from the call description and the provider's request and response sizes.
 * OnUnRegister writes an End line whose elapsed column holds the session duration. Writes made off
 * the constructing thread are queued on the application dispatcher.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Threading;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Classe de log des appels à un fournisseur de service d'une application mfg
    /// </summary>
    public sealed class LogServiceProviderCalls : IServiceProviderCallEvents
    {
        private readonly string _logFilePath;
        private readonly string _idName;
        private DateTime _statTimeRegister;
        private ServiceProvider _serviceProvider;
        private string _lineValue;
        /// <summary>
        /// Number of lines this instance has written, used as the Num column. The Start and End
        /// lines and every InternalWriteLine call increase it.
        /// </summary>
        private int _numLine = 0;
        /// <summary>
        /// Thread that created the logger. Only writes made on this thread go straight to the file.
        /// </summary>
        private readonly int _idOwnerThread = -1;

        /// <summary>
        /// Constructeur de log
        /// </summary>
        /// <param name="idName">Nom permettant de retrouver les appels d'une application</param>
        /// <param name="logFilePath">Emplacement du fichier de log</param>
        public LogServiceProviderCalls(string idName, string logFilePath)
        {
            // A null id becomes an empty string, so the IdName column is empty rather than the
            // formatting failing.
            _idName = idName ?? "";
            _logFilePath = logFilePath;
            _idOwnerThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Opens the file in append mode, writes the line and closes the file on every call, so
        /// each line is flushed before the method returns.
        /// </summary>
        private void InternalWriteLine(string line)
        {
            using (var tw = new StreamWriter(_logFilePath, true))
            {
                tw.WriteLine(line);
            }
            _numLine++;
        }

        /// <summary>
        /// Ecrire les informations d'un appel a un service dans le fichier de log
        /// </summary>
        /// <param name="line">les informations a logguer</param>
        public void WriteLine(string line)
        {
            // Calls made on the owner thread write at once. Calls from other threads are
            // marshalled through the dispatcher of ApplicationBase.Current at Normal priority and
            // run later on that dispatcher's thread.
            if (_idOwnerThread == System.Threading.Thread.CurrentThread.ManagedThreadId)
            {
                InternalWriteLine(line);
            }
            else
            {
                ((System.Windows.Threading.DispatcherObject)ApplicationBase.Current).Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate ()
                {
                    InternalWriteLine(line);
                });
            }
        }

        /// <summary>
        /// Fills placeholders {0} to {12} of _lineValue in invariant culture. It depends on
        /// OnRegister having set the template.
        /// </summary>
        private string BuildLine(string nature, int num, int nbCall, int threadId, string time, 
            string serviceName, string methodName, string protocol, string hostAddress,
            string fullAddress, int elapsedTime, long sizeRequest, long sizeResponse)
        {
            return string.Format(
                CultureInfo.InvariantCulture, _lineValue, 
                nature, num, nbCall, threadId, time, serviceName, methodName, protocol, hostAddress, fullAddress, 
                elapsedTime, sizeRequest, sizeResponse);
        }

        private void LogInformations(CallDescription serviceInfos)
        {
            const string nature = "Call";
            // The line number is read before the write, so it matches the Num that the next
            // written line would take.
            var num = _numLine;
            var nbCall = serviceInfos.NumCall;
            
            var tharedId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            var time = DateTime.Now.ToLocalTime();
            var timeString = time.ToString(CultureInfo.CurrentCulture);
            // The stopwatch milliseconds are narrowed to an int for the ElapsedTime column.
            var latency = Convert.ToInt32(serviceInfos.Watch.ElapsedMilliseconds);

            WriteLine(BuildLine(nature, num, nbCall, tharedId, timeString, 
                serviceInfos.ServiceName, serviceInfos.MethodName, 
                serviceInfos.ServiceEndpointInformation.UriSchemeInformation, serviceInfos.ServiceEndpointInformation.UriAddressInformation, 
                serviceInfos.ServiceEndpointInformation.AddressInformation, latency, 
                    _serviceProvider.SizeRequest, _serviceProvider.SizeResponse));
        }

        void IServiceProviderCallEvents.OnRegister(ServiceProvider owner)
        {
            _statTimeRegister = DateTime.Now;
            _serviceProvider = owner;
            // The file's existence is checked before the writer creates it, so the header is
            // written only to a new file.
            var hasHeaders = System.IO.File.Exists(_logFilePath);
            using (var sw = new StreamWriter(_logFilePath, true))
            {
                if (!hasHeaders)
                {
                    sw.WriteLine("Nature\tNum\tNbCall\tThreadId\tIdName\tStartTime\tTime\t" +
                                 "ServiceName\tMethodName\tProtocol\tHostAddress\tFullAddress\t" +
                                 "ElapsedTime(ms)\tSimulateLatencyTime(ms)\tSizeRequest\tSizeResponse\t" +
                                 "ApplicationName\tApplicationVersion\tApplicationVersionBaseMin\tApplicationVersionBaseMax\tVersionLanlavikNet");
                }
                // Template columns follow the header: {0} to {3} are Nature, Num, NbCall and
                // ThreadId, then the fixed IdName and StartTime, then {4} to {10} run from Time to
                // ElapsedTime. The fixed latency sits between {10} and the sizes {11} and {12},
                // and the fixed application fields and assembly version come last.
                _lineValue = "{0}\t{1}\t{2}\t{3}\t" + _idName + "\t" + DateTime.Now.ToLocalTime().ToString(CultureInfo.CurrentCulture) +
                             "\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t" + _serviceProvider.LatencyTime.ToString(CultureInfo.InvariantCulture) + "\t{11}\t{12}\t"
                             + ConfigDeployment.ApplicationInformations.ApplicationName + "\t" +
                             ConfigDeployment.ApplicationInformations.Version + "\t" +
                             ConfigDeployment.ApplicationInformations.VersionBaseMin + "\t" +
                             ConfigDeployment.ApplicationInformations.VersionBaseMax + "\t" +
                             System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // The Start line uses the post-increment, so it takes number 0 on a fresh
                // instance.
                sw.WriteLine(BuildLine("Start", _numLine++, 0, _idOwnerThread, DateTime.Now.ToLocalTime().ToString(CultureInfo.CurrentCulture), "", "", "", "", "", 0, 0, 0));
            }
        }

        void IServiceProviderCallEvents.OnUnRegister()
        {
            double statExecution;
            // Milliseconds from registration to unregistration, reported in the ElapsedTime column
            // of the End line.
            statExecution = (new TimeSpan(DateTime.Now.Ticks - _statTimeRegister.Ticks)).TotalMilliseconds;
            using (var sw = new StreamWriter(_logFilePath, true))
            {
                sw.WriteLine(BuildLine("End", _numLine++, 0, _idOwnerThread, DateTime.Now.ToLocalTime().ToString(CultureInfo.CurrentCulture), "", "", "", "", "", Convert.ToInt32(statExecution), 0, 0));
            }
        }

        void IServiceProviderCallEvents.BeforeCall(CallDescription serviceInfos)
        {
        }

        /// <summary>
        /// Only completed calls are logged; BeforeCall and OnCreateChannel write nothing.
        /// </summary>
        void IServiceProviderCallEvents.AfterCall(CallDescription serviceInfos)
        {
            LogInformations(serviceInfos);
        }

        void IServiceProviderCallEvents.OnCreateChannel(System.ServiceModel.ChannelFactory channel)
        {
        }
    }
}
