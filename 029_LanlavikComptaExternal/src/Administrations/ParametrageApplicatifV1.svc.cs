/*
 * Reads one CPARAC record by its code and returns it as a CParacV1. The public method calls
 * CParacService and merges its outcome as errors. When the record is non-null it copies it through
 * PompeCparacVersCparacV1 and merges that result too. Unlike the other V1 services shown, it takes
 * no external context and copies nothing into ServiceContext.Current.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Services;
using Lanlavik.Compta.External.Administrations.Security;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.External.Administrations
{
    /// <summary>
    /// Service permettant d'accéder aux paramètres de l'application - V1.0
    /// </summary>
    [ServiceSecurityBehavior(typeof(ServiceAccessDecisionMaker))]
    public class ParametrageApplicatifServiceV1 : ServiceBase, IParametrageApplicatifServiceV1
    {
        #region Methodes

        /// <inherited/>
        public SimpleBusinessResultV2<CParacV1> ObtenirEnregistrementCParac(string code)
        {
            var br = new SimpleBusinessResultV2<CParacV1>();
            // Appel du service de lecture de CPARAC
            var brCParac = new CParacService().ChargerEnregistrementCparacParCode(code);
            // Merged whatever the outcome. A code that yields a null record leaves Value null,
            // with an error only if the service reported one.
            br.Merge(brCParac, COSimpleBusinessResultV2.Erreur);
            // En cas de succès de l'appel du service, pomper l'enregistrement CPARAC CG59 vers CPARAC V1 métier
            if (brCParac.IsSuccess && brCParac.Value != null)
            {
                // Pompage de l'enregistrement CG59 dans l'objet V1
                var brCParacV1 = PompeCparacVersCparacV1(brCParac.Value);
                br.Merge(brCParacV1, COSimpleBusinessResultV2.Erreur);
                if (brCParacV1.IsSuccess && brCParacV1.Value != null)
                {
                    br.Value = brCParacV1.Value;
                }
            }

            return br;
        }


        #endregion

        #region Methodes privés

        /// <summary>
        /// Builds a result that holds a new CParacV1 and gets no violations from this code, copying
        /// nine fields one for one. The caller's success check therefore depends only on what
        /// BusinessResult reports for a result to which nothing was added.
        /// </summary>
        private static BusinessResult<CParacV1> PompeCparacVersCparacV1(CParac cParac)
        {
            var br = new BusinessResult<CParacV1>();
            br.Value = new CParacV1();
            br.Value.Code = cParac.Code;
            br.Value.Colla = cParac.Colla;
            br.Value.Site = cParac.Site;
            br.Value.Lib = cParac.Lib;
            br.Value.Va1 = cParac.Va1;
            br.Value.Va2 = cParac.Va2;
            br.Value.Vn1 = cParac.Vn1;
            br.Value.Vn2 = cParac.Vn2;
            br.Value.Memo = cParac.Memo;
            return br;
        }

        #endregion
    }
}
