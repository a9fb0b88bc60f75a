/*
 * Starts and stops Windows services by name through a controller service reached over a local
 * named pipe. Each call builds a fresh proxy for the first endpoint. Only when that endpoint is
 * not found does it repeat the call against a second endpoint; any other error reaches the caller.
 */
using Lanlavik.MaintenanceService.CopiedServiceModel;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Lanlavik.Progiciel.Deployment.Patch.Utils.MaintenanceService
{
    public static class ServiceControllerHelper
    {


        public static void StartService(string name)
        {
            try
            {
                CreateProxy(@"net.pipe://LOCALHOST/IS-US/UpdaterAPI/Lanlavik.MaintenanceService.IWindowsServicesControllerServiceV1.svc").StartService(name);
            }
            catch (EndpointNotFoundException)
            {
                CreateProxy(@"net.pipe://localhost/IS-MS/LocalMaintenance/Lanlavik.MaintenanceService.IWindowsServicesControllerServiceV1.svc").StartService(name);
            }
        }


        public static void StopService(string name)
        {
            try
            {
                CreateProxy(@"net.pipe://LOCALHOST/IS-US/UpdaterAPI/Lanlavik.MaintenanceService.IWindowsServicesControllerServiceV1.svc").StopService(name);
            }
            catch (EndpointNotFoundException)
            {
                CreateProxy(@"net.pipe://localhost/IS-MS/LocalMaintenance/Lanlavik.MaintenanceService.IWindowsServicesControllerServiceV1.svc").StopService(name);
            }
        }

        private static IWindowsServicesControllerServiceV1 CreateProxy(string pipeName)
        {
            var namedPipeBinding = new NetNamedPipeBinding();
            namedPipeBinding.Security.Transport.ProtectionLevel = ProtectionLevel.None;
            namedPipeBinding.Security.Mode = NetNamedPipeSecurityMode.None;

            // The binding is rebuilt as a custom binding so that its element list can be edited.
            var customBinding = new CustomBinding(namedPipeBinding);

            // The search runs from the end and replaces only the first message encoder found with
            // one that compresses with Deflate, so the other end of the pipe must encode messages
            // the same way.
            for (int i = customBinding.Elements.Count - 1; i >= 0; i--)
            {
                BindingElement bindingElement = customBinding.Elements[i];
                if (bindingElement is MessageEncodingBindingElement)
                {
                    var compressionType = CompressionType.Deflate;
                    bindingElement = new CompressMessageEncodingBindingElement((MessageEncodingBindingElement)bindingElement, compressionType);
                    customBinding.Elements[i] = bindingElement;
                    break;
                }
            }

            // A new channel factory is made on every call, and the returned channel is the proxy
            // whose methods send the requests.
            var factory = new ChannelFactory<IWindowsServicesControllerServiceV1>(customBinding, new EndpointAddress(pipeName));
            return factory.CreateChannel();
        }
    }
}
