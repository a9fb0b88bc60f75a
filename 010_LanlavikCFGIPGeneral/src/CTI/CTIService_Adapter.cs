/*
 * Works in the opposite direction to CTIServiceDynamic_ForWCF_Adapter: it implements
 * ICTIServiceDynamic_ForWCF and forwards each call to an ICTIService InnerInterface held by
 * StandardServiceStubBase. Each method wraps its call in the same BeforeCall, retry loop and
 * AfterCall sequence.
 */
namespace Lanlavik.CFGIP.General.CTI
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// There is no constructor here, so the compiler-supplied parameterless one calls the
    /// parameterless constructor of StandardServiceStubBase.
    /// </summary>
    public class CTIService_Adapter : StandardServiceStubBase<ICTIService>, ICTIServiceDynamic_ForWCF
    {
        public virtual BusinessResult<ParametrageCTI> LireParametresCti()
        {
            base.BeforeCall("LireParametresCti");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LireParametresCti();
                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall and AfterCall are reached through this, not base. If
                        // they are virtual, an override in a subclass runs here, while BeforeCall
                        // stays bound to the base-class version.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireParametresCti");
            }
        }

        public virtual BusinessResult EnregistreParametresCti(ParametrageCTI parametres)
        {
            base.BeforeCall("EnregistreParametresCti");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistreParametresCti(parametres);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistreParametresCti");
            }
        }
    }
}
