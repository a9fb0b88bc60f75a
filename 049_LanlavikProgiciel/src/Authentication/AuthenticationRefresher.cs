/*
 * Reacts to exceptions from service calls. When the fault reports a
 * LanlavikAuthenticationException, it refreshes authentication for the failing service provider
 * and returns whether the refresh succeeded. Any other exception returns false at once.
 */
using System;
using System.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.ServiceModel;
using static Lanlavik.Progiciel.Startup.IProvidersHelper;

namespace Lanlavik.Progiciel.Authentication
{
    internal class AuthenticationRefresher : IServiceProviderManagementInternalEvents
    {
        public bool OnExceptionCall(Exception ex, int retryCount, ServiceProvider serviceProvider)
        {
            Trace.WriteLine($"{nameof(AuthenticationRefresher)} : {nameof(OnExceptionCall)}", TraceLevel.Verbose);

            bool result;
            // Recognises two fault shapes: an ApplicationFault that names the exception by short
            // type name, and an ExceptionDetail that names it by full type name.
            if ((ex is FaultException<ApplicationFault> fault && fault.Detail?.OrigineExceptionType == typeof(LanlavikAuthenticationException).Name) 
                || (ex is FaultException<ExceptionDetail> detailFault && detailFault.Detail.Type == typeof(LanlavikAuthenticationException).FullName))
            {
                result = TryToRefresh(serviceProvider);
            }
            else
            {
                Trace.WriteLine($"{nameof(AuthenticationRefresher)} : Not a {typeof(LanlavikAuthenticationException).Name}", TraceLevel.Verbose);
                result = false;
            }

            return result;
        }

        internal static bool TryToRefresh(ServiceProvider serviceProvider)
        {
            // Resolves IAuthentication in a fresh object context; its Refresh tries the provider's
            // own context first, then the current one.
            ObjectContext context = new ObjectContext(null);
            IAuthentication authentication = context.InstanceFor<IAuthentication>(IAuthenticationDescription);
            BusinessResult<AuthenticationResult> result = authentication.Refresh(serviceProvider);
            if (result.IsSuccess)
            {
                return true;
            }

            // A failed refresh logs every violation message at error level.
            Trace.WriteLine(result.GetAllViolationMessages(), TraceLevel.Error);
            return false;
        }

        /// <summary>
        /// Reports a fixed handling priority of 1.
        /// </summary>
        public int PriorityOfExceptionHandling() => 1;

        public void UnhandledServiceException(UnhandledServiceException ex)
        {
        }
    }
}
