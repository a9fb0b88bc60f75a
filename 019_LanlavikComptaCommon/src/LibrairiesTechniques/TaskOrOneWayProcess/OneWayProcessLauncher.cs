/*
 * Records a one-way process's status and then starts its work: the four arguments are checked, the
 * status is saved through the supplied callback, and the work runs only if nothing has failed so
 * far.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    public static class OneWayProcessLauncher
    {
        public static BusinessResult ExecuteOneWay<TParametreMetier>(Action<int, Guid, TParametreMetier> oneWayMethod, Func<OneWayProcess, BusinessResult> saveStatusMethod, TParametreMetier paramMetier, OneWayProcess paramTechnique) where TParametreMetier : class
        {
            BusinessResult br = new BusinessResult();

            // Each null argument adds its own error, so two missing arguments give two errors and
            // none of the callbacks is called.
            if (oneWayMethod == null) br.AddError(COBusinessErrorKinds.DonneeObligatoire, "oneWayMethod");
            if (saveStatusMethod == null) br.AddError(COBusinessErrorKinds.DonneeObligatoire, "saveStatusMethod");
            if (paramMetier == null) br.AddError(COBusinessErrorKinds.DonneeObligatoire, "paramMetier");
            if (paramTechnique == null) br.AddError(COBusinessErrorKinds.DonneeObligatoire, "paramTechnique");

            if (br.IsSuccess)
            {
                var brSaveStatus = saveStatusMethod(paramTechnique);
                br.Merge(brSaveStatus);
            }

            if (br.IsSuccess && paramTechnique != null)
            {
                // The returned result carries only the argument checks and the status save; the
                // action returns nothing, and an exception it throws is not caught here.
                oneWayMethod(paramTechnique.DomainId, paramTechnique.Id, paramMetier);
            }

            return br;
        }
    }
}
