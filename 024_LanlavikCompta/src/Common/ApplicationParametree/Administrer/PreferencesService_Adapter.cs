/*
 * Exposes IPreferencesServiceDynamic_ForWCF on top of an IPreferencesService held by
 * StandardServiceStubBase, passing both operations to InnerInterface with the same arguments and
 * results. Each method brackets its call with BeforeCall and AfterCall and loops while
 * OnExceptionCall allows another attempt.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class PreferencesService_Adapter : StandardServiceStubBase<IPreferencesService>, IPreferencesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns InnerInterface's result object directly, with no change to ecranId or
        /// utilisateurId.
        /// </summary>
        public virtual BusinessResult<FiltreDonneeDefinition> ObtenirDernierFiltre(string ecranId, string utilisateurId)
        {
            this.BeforeCall("ObtenirDernierFiltre");
            try
            {
                // Failed-attempt counter passed to OnExceptionCall; the loop has no limit of its
                // own, so only a success or a false from OnExceptionCall ends it.
                int calls = 0;

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDernierFiltre(ecranId, utilisateurId);
                    }
                    catch (System.Exception ex)
                    {
                        // On true, calls is raised and the same call is made again; on false, the
                        // caught exception is rethrown.
                        if (this.OnExceptionCall(ex, calls))
                        {
                            calls++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // Pairs with the BeforeCall above, whatever the outcome of the attempts.
                this.AfterCall("ObtenirDernierFiltre");
            }
        }
        /// <summary>
        /// Same loop as ObtenirDernierFiltre, with filtre passed on as the third argument.
        /// </summary>
        public virtual BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, FiltreDonneeDefinition filtre)
        {
            this.BeforeCall("EnregistrerFiltre");
            try
            {
                int calls = 0;

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerFiltre(ecranId, utilisateurId, filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, calls))
                        {
                            calls++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerFiltre");
            }
        }
    }
}
