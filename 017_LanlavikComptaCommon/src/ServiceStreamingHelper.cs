using System;
using System.ServiceModel;
using Lanlavik.GI.External.Licence;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Libération des proxys des services de streaming : leur canal est abandonné s'il n'est pas ouvert,
    /// fermé sinon (abandonné si la fermeture échoue)
    /// </summary>
    public static class ServiceStreamingHelper
    {
        /// <summary>
        /// Libère le proxy d'un service de streaming ; sans effet sur une référence nulle
        /// </summary>
        /// <param name="service">Proxy du service</param>
        public static void LibererServiceStreaming(this object service)
        {
            Liberer(service);
        }

        /// <summary>
        /// Libère le proxy du service externe de streaming des licences ; sans effet sur une référence nulle
        /// </summary>
        /// <param name="service">Proxy du service externe</param>
        public static void LibererServiceStreamingExterne(ILicenceStreamingServiceV1 service)
        {
            Liberer(service);
        }

        /// <summary>
        /// Abandonne le canal s'il n'est pas ouvert, le ferme sinon
        /// </summary>
        private static void Liberer(object service)
        {
            ICommunicationObject communication = service as ICommunicationObject;
            if (communication != null && communication.State != CommunicationState.Opened)
            {
                communication.Abort();
                return;
            }

            IDisposable canal = service as IDisposable;
            if (canal == null)
            {
                return;
            }

            try
            {
                canal.Dispose();
            }
            catch (CommunicationException)
            {
                if (communication != null)
                {
                    communication.Abort();
                }
            }
            catch (TimeoutException)
            {
                if (communication != null)
                {
                    communication.Abort();
                }
            }
        }
    }
}
