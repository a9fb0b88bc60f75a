/*
 * Works in the opposite direction to the ForWCF adapter: it implements the WCF-flavoured contract
 * and forwards each call to an IDPEntrepriseServiceV2 implementation held by
 * StandardServiceStubBase. Both methods have the same shape: BeforeCall, then a retry loop around
 * the inner call governed by OnExceptionCall, then AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    public class DPEntrepriseServiceV2_Adapter : StandardServiceStubBase<IDPEntrepriseServiceV2>, IDPEntrepriseServiceV2Dynamic_ForWCF
    {        
        /// <summary>
        /// Lire informations entreprise.
        /// </summary>
        /// <param name="context">Contexte d'appel.</param>
        /// <param name="entrepriseId">Filtre sur l'identifiant de l'entreprise souhaitée.</param>
        /// <param name="contenu">Périmètre des informations à récupérer.</param>
        /// <returns>Informations entreprise.</returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, ContenuDPEntrepriseV1 contenu)
        {
            // Called before the first attempt only, not on each retry. It sits outside the try, so
            // if it throws, AfterCall is not run.
            BeforeCall("LireInformationsEntreprise");

            int attempt = 0;

            try
            {
                // The only ways out are a successful return or OnExceptionCall returning false. No
                // attempt limit is applied here, so any cap comes from OnExceptionCall.
                while (true)
                {
                    try {
                        return InnerInterface.LireInformationsEntreprise(context, entrepriseId, contenu);
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, attempt))
                        {
                            // Example: the first two attempts fail and OnExceptionCall accepts
                            // both. It is called with 0 and then 1, and the third attempt runs
                            // with attempt equal to 2.
                            attempt++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("LireInformationsEntreprise");
            }
        }

        /// <summary>
        /// Lire les informations d'une liste d'entreprise
        /// </summary>
        /// <param name="context">Contexte d'appel.</param>
        /// <param name="listeEntrepriseId">Identifiants des entreprises souhaitées.</param>
        /// <returns>Informations entreprise.</returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.Guid> listeEntrepriseId)
        {
            BeforeCall("LireListeInformationsEntreprise");

            int attempt = 0;

            try
            {
                while (true)
                {
                    try {
                        // Each retry passes the same listeEntrepriseId instance that the first
                        // attempt used.
                        return InnerInterface.LireListeInformationsEntreprise(context, listeEntrepriseId);
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, attempt))
                        {
                            attempt++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("LireListeInformationsEntreprise");
            }
        }
    }
}
