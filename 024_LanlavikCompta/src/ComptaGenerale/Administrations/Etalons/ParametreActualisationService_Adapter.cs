/*
 * Mirrors the adapter above in the other direction: it exposes
 * IParametreActualisationServiceDynamic_ForWCF and forwards ChargerListeParametreActualisation to
 * the inner IParametreActualisationService held by StandardServiceStubBase, with the same
 * BeforeCall, retry and AfterCall sequence.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// No constructor is declared, so the default one is used and InnerInterface is supplied
    /// through the base class.
    /// </summary>
    public class ParametreActualisationService_Adapter : StandardServiceStubBase<IParametreActualisationService>, IParametreActualisationServiceDynamic_ForWCF
    {
        public virtual BusinessResult<List<ParametreActualisation>> ChargerListeParametreActualisation()
        {
            this.BeforeCall("ChargerListeParametreActualisation");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        // Each retry calls the inner service again; with no arguments there is
                        // nothing to rebuild between attempts.
                        return base.InnerInterface.ChargerListeParametreActualisation();
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeParametreActualisation");
            }
        }
    }
}
