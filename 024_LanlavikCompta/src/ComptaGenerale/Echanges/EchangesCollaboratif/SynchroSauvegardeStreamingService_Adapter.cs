/*
 * Counterpart of SynchroSauvegardeStreamingServiceDynamic_ForWCF_Adapter in the other direction.
 * It implements ISynchroSauvegardeStreamingServiceDynamic_ForWCF and forwards
 * RemonterSauvegardeSurCollaboratif and Check to the inner ISynchroSauvegardeStreamingService held
 * by StandardServiceStubBase. Each forwarded call is framed by BeforeCall and AfterCall, with
 * OnExceptionCall deciding after every failure whether to call the inner service again.
 */
using System;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// No constructor is declared; the inner service reached through InnerInterface is supplied by
    /// the base class.
    /// </summary>
    public class SynchroSauvegardeStreamingService_Adapter : StandardServiceStubBase<ISynchroSauvegardeStreamingService>, ISynchroSauvegardeStreamingServiceDynamic_ForWCF
    {
        public virtual ResponseBase RemonterSauvegardeSurCollaboratif(PublicationCollaboratifStreamParameters parametre)
        {
            BeforeCall("RemonterSauvegardeSurCollaboratif");
            int num = 0;
            ResponseBase result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same parametre object is handed to the inner service on every
                        // attempt.
                        result = base.InnerInterface.RemonterSauvegardeSurCollaboratif(parametre);
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                AfterCall("RemonterSauvegardeSurCollaboratif");
            }
            return result;
        }

        public virtual ResponseBase Check(ParametersBase param)
        {
            BeforeCall("Check");
            int num = 0;
            ResponseBase result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Retries stop as soon as OnExceptionCall returns false for the current
                        // failure count, and that exception is then rethrown to the caller.
                        result = base.InnerInterface.Check(param);
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                // Runs once per call to Check, whether it returned or threw.
                AfterCall("Check");
            }
            return result;
        }
    }
}
