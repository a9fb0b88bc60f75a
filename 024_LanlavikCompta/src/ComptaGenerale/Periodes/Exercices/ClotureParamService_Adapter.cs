/*
 * Works in the opposite direction from ClotureParamServiceDynamic_ForWCF_Adapter. It presents
 * IClotureParamServiceDynamic_ForWCF to callers and forwards the same four closure-parameter
 * operations to the IClotureParamService held by StandardServiceStubBase. Each method brackets the
 * work with BeforeCall and AfterCall under its own name and retries the inner call while
 * OnExceptionCall agrees. It returns the inner result unchanged. No constructor is declared, so C#
 * supplies a parameterless one that calls the base's.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{

    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using System.Collections.Generic;
    
    
    //ORIGINAL SERVICE INTERFACE TYPE = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IClotureParamService
    public class ClotureParamService_Adapter : StandardServiceStubBase<IClotureParamService>, IClotureParamServiceDynamic_ForWCF
    {

        public virtual BusinessResult<ClotureParam> ChargerClotureParam(System.Guid dossierId, System.Guid exerciceId)
        {
            // This string literal has to match the one passed to AfterCall in the finally block;
            // the compiler does not check that they agree.
            this.BeforeCall("ChargerClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // base.InnerInterface binds to the member declared on
                        // StandardServiceStubBase, so that member is used even if this class were
                        // to hide InnerInterface with one of its own.
                        BusinessResult<ClotureParam> retour = base.InnerInterface.ChargerClotureParam(dossierId, exerciceId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        // Any exception raised inside the inner service passes through
                        // OnExceptionCall; when it answers false, the exception is rethrown to the
                        // caller as it is.
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerClotureParam");
            }
        }
        public virtual BusinessResult<List<System.Guid>> ChargerListeExoIdClotureParam(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeExoIdClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        BusinessResult<List<System.Guid>> retour = base.InnerInterface.ChargerListeExoIdClotureParam(dossierId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once, after the last attempt, not after each retry.
                this.AfterCall("ChargerListeExoIdClotureParam");
            }
        }
        public virtual BusinessResult EnregistrerClotureParam(ClotureParam paramCloture)
        {
            this.BeforeCall("EnregistrerClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // paramCloture is forwarded as received; nothing here checks it for null
                        // before the call.
                        BusinessResult retour = base.InnerInterface.EnregistrerClotureParam(paramCloture);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerClotureParam");
            }
        }
        public virtual BusinessResult SupprimerClotureParam(int domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("SupprimerClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        // The three keys are forwarded in the order received, with domaineId as an
                        // int and the two Guids after it, and none of them is validated here.
                        BusinessResult retour = base.InnerInterface.SupprimerClotureParam(domaineId, dossierId, exerciceId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerClotureParam");
            }
        }
    }
}
