using System.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Security
{
    /// <summary>
    /// Décide de l'accès aux services externes : l'appel est refusé à un appelant anonyme ou non authentifié.
    /// </summary>
    public class ServiceAccessDecisionMaker : ServiceAuthorizationManager
    {
        /// <inheritdoc/>
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            if (!base.CheckAccessCore(operationContext))
            {
                return false;
            }

            ServiceSecurityContext contexteSecurite = operationContext.ServiceSecurityContext;
            return contexteSecurite != null
                   && !contexteSecurite.IsAnonymous
                   && contexteSecurite.PrimaryIdentity != null
                   && contexteSecurite.PrimaryIdentity.IsAuthenticated;
        }
    }
}
