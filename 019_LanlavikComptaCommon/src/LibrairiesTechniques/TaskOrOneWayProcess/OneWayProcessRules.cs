/*
 * Builds the starting record of a one-way process from the caller's values and fills every other
 * field with a fixed initial value: status Newed, step 0, a resource label as the current step,
 * and null result and cancellation fields.
 */
using System;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data.Process;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    public static class OneWayProcessRules
    {
        /// <summary>
        /// Declared static readonly rather than const, so code in other assemblies reads the value
        /// at run time instead of copying it in when compiled.
        /// </summary>
        public static readonly int COMMENTMAXLENGTH = 80;

        public static OneWayProcess Initialize(int domainId, Guid id, string title, EnumTreatmentType treatmentType,
            int totalStepNumber, bool isCancelable, string computerName, string userCode)
        {
            string curentStepLabel = ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.OneWayStartingStatus");
            // Read once, so CreationDate and UpdateDate start with the same local time.
            DateTime now = DateTime.Now;
            OneWayProcess oneWayProcess = new OneWayProcess
            { BusinessResult = null, CancellationRequestDate = null, ComputerName = computerName, CreationDate = now, CurrentStepLabel = curentStepLabel, CurrentStepNumber = 0, DomainId = domainId, Id = id, IsCancelable = isCancelable, IsCanceling = null, Status = WorkStateProcessus.Newed, Title = title, TotalStepNumber = totalStepNumber, TreatmentType = treatmentType, UpdateDate = now, UserCode = userCode, };

            return oneWayProcess;
        }
    }
}
