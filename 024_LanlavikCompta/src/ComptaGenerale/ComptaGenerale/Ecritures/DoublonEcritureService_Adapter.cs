/*
 * Serves the IDoublonEcritureServiceDynamic_ForWCF contract by forwarding each call to an
 * IDoublonEcritureService that StandardServiceStubBase holds as InnerInterface. This is the
 * reverse pairing of the adapter that implements IDoublonEcritureService over that contract. Both
 * methods pass their arguments through unchanged and return the inner result as is. Each wraps the
 * call in BeforeCall and AfterCall keyed by the method name, and OnExceptionCall decides, failure
 * by failure, whether to call the inner service again.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Data;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Service pemmettant la recherche d'écritures én doublon
    /// </summary>
    public class DoublonEcritureService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IDoublonEcritureService>, IDoublonEcritureServiceDynamic_ForWCF
    {
        /// <summary>
        /// Retourne la liste des doublons correspondant au filtre
        /// </summary>
        /// <param name="filtreEcriture">objet contenant les critères de filtre (obligatoire)</param>
        /// <returns>Le tableau des écritures en doublon</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>> DonnerListeDoublonEcritures(FiltreDoublonEcriture filtreEcriture)
        {
            base.BeforeCall("DonnerListeDoublonEcritures");
            try
            {
                // Worked case: the inner call fails twice and then succeeds. OnExceptionCall sees
                // counts 0 and 1 and returns true both times, the third attempt's result is
                // returned, and BeforeCall and AfterCall have each run once.
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeDoublonEcritures(filtreEcriture);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("DonnerListeDoublonEcritures");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierNombreEcritureDoublon>> DonnerListeDossierNombreEcritureDoublon()
        {
            base.BeforeCall("DonnerListeDossierNombreEcritureDoublon");
            try
            {
                // No arguments are needed, so each retry simply calls the inner method again, and
                // the loop stops only when a call returns or OnExceptionCall returns false.
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeDossierNombreEcritureDoublon();
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("DonnerListeDossierNombreEcritureDoublon");
            }
        }
    }
}
