using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    ///     C'est tout ce qu'il y a à savoir concernant la propriété Execute
    /// </summary>
    public interface ITaskOrOneWayProcessExecutable
    {
        /// <summary>
        /// Execute le CommandLine OneWayProcess/ la tache de traitement qu'elle automatičse/
        /// </summary>
        /// <param name="methodeDeFinalisation"></param>
        /// <returns></returns>
        BusinessResult Execute(Func<BusinessResult, BusinessResult> methodeDeFinalisation = null);
    }
}
