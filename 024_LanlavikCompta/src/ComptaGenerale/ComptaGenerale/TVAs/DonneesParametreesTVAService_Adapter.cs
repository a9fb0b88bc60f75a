using Lanlavik.Compta.Common;
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Adapter class for service DonneesParametreesTVAService (implements the service interface and delegates calls to real implementation)
    /// </summary>
    public class DonneesParametreesTVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDonneesParametreesTVAService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDonneesParametreesTVAServiceDynamic_ForWCF
    {
        #region Service members
        /// <summary>
        /// Permet de charger les données de la TVA depuis la BD.
        /// </summary>
        /// <param name="declarationTva">déclaration d'une TVA</param>
        /// <returns>Business result de DeclarationTVA.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> ChargerClasseMetier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva)
        {
            // BeforeCall runs once per public call, not once per attempt, so all retries share a
            // single before/after pair.
            BeforeCall("ChargerClasseMetier");
            // Counts the retries already made. The first failure reaches OnExceptionCall with 0,
            // the second with 1, and so on.
            int retryCount = 0;
            // Read only after a successful break, because every other exit rethrows. This default
            // is never returned to the caller.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> returnValue = default(Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>);
            try
            {
                // The loop has no limit of its own. It ends on success or when OnExceptionCall
                // returns false, so a handler that always returns true retries forever.
                for (;;)
                {
                    try
                    {
                        // Every attempt passes the same declarationTva instance to the inner
                        // service.
                        returnValue = InnerInterface.ChargerClasseMetier(declarationTva);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // True asks for another attempt. False lets the exception escape to the
                        // caller.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            // Incremented only here, so at each failure the value equals the
                            // number of attempts made minus one.
                            retryCount++;
                            continue;
                        }
                        // A bare throw keeps the original stack trace of the inner failure.
                        throw;
                    }
                }
            }
            finally
            {
                // Sits in finally so AfterCall pairs with BeforeCall whether the call succeeds or
                // throws.
                AfterCall("ChargerClasseMetier");
            }
            return returnValue;
        }
        /// <summary>
        /// Charge les données nécessaires pour la déclaration de TVA en fonction de la liste des expressions fournies.
        /// </summary>
        /// <param name="declarationTva">Déclaration de TVA courante.</param>
        /// <param name="listeExpression">Liste des expressions à exécuter.</param>
        /// <returns>Liste des données avec pour clé de dictionnaire le nom de l'expression.</returns>
        public virtual Lanlavik.Data.BusinessResult<List<KeyValuePair<string, object>>> ChargerDonneesClasseMetier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva, List<string> listeExpression)
        {
            BeforeCall("ChargerDonneesClasseMetier");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<List<KeyValuePair<string, object>>> returnValue = default(Lanlavik.Data.BusinessResult<List<KeyValuePair<string, object>>>);
            try
            {
                for (;;)
                {
                    try
                    {
                        // listeExpression is forwarded as is, even when empty. This adapter makes
                        // no check on it.
                        returnValue = InnerInterface.ChargerDonneesClasseMetier(declarationTva, listeExpression);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDonneesClasseMetier");
            }
            return returnValue;
        }
        /// <summary>
        /// Permet d'enregistrer les données de la TVA.
        /// </summary>
        /// <param name="declarationTva">déclaration d'une TVA</param>
        /// <returns>Business result.</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerClasseMetier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva)
        {
            BeforeCall("EnregistrerClasseMetier");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult returnValue = default(Lanlavik.Data.BusinessResult);
            try
            {
                for (;;)
                {
                    try
                    {
                        // A retry sends the save again with the same declaration. Nothing done by
                        // the failed attempt is undone here.
                        returnValue = InnerInterface.EnregistrerClasseMetier(declarationTva);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerClasseMetier");
            }
            return returnValue;
        }
        /// <summary>
        /// Enregistrer dans la déclaration de TVA les données en fonction de la liste des données fournies.
        /// </summary>
        /// <param name="declarationTva">Déclaration de TVA courante.</param>
        /// <param name="listeDonnees">liste d'expression avec la fonction de retour SetValue et les valeurs associées.</param>
        /// <returns>Business result concernant la sauvegarde des données.</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDonneesClasseMetier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva, List<KeyValuePair<string, object>> listeDonnees)
        {
            BeforeCall("EnregistrerDonneesClasseMetier");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult returnValue = default(Lanlavik.Data.BusinessResult);
            try
            {
                for (;;)
                {
                    try
                    {
                        // The whole listeDonnees list is resent on each retry, not just the
                        // entries that failed.
                        returnValue = InnerInterface.EnregistrerDonneesClasseMetier(declarationTva, listeDonnees);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerDonneesClasseMetier");
            }
            return returnValue;
        }
        /// <summary>
        /// Permet de supprimer les données de la TVA.
        /// </summary>
        /// <param name="declarationTva">déclaration d'une TVA </param>
        /// <returns>Business result.</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerClasseMetier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva)
        {
            BeforeCall("SupprimerClasseMetier");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult returnValue = default(Lanlavik.Data.BusinessResult);
            try
            {
                for (;;)
                {
                    try
                    {
                        // A retry repeats the delete request for the same declaration.
                        returnValue = InnerInterface.SupprimerClasseMetier(declarationTva);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerClasseMetier");
            }
            return returnValue;
        }
        #endregion
    }
}
