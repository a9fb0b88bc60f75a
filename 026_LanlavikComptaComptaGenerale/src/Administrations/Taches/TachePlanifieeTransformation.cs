/*
 * Converts between the scheduled-task entity TachePlanifiee and the data layer's
 * ScheduledTaskSetting in both directions. The outbound mapping writes only the frequency field
 * that matches the chosen recurrence. The inbound mapping infers the recurrence back from
 * whichever frequency field is set. Hours and minutes are stored as a single minute count going
 * out and are split again coming in.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.Task;
using Lanlavik.Security.Cryptography;
using System;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Classe de conversion d'entités
    /// </summary>
    public static class TachePlanifieeTransformation
    {
        #region TachePlanifieeVersScheduledTaskSetting
        /// <summary>
        /// Transforme l'entité tâche planifiée en son équivalent file de WCF
        /// </summary>
        /// <param name="tache"></param>
        /// <returns></returns>
        public static Lanlavik.Data.Task.ScheduledTaskSetting TachePlanifieeVersScheduledTaskSetting(TachePlanifiee tache)
        {
            // TaskId is built by parsing EnumHelper's data value for the task type as a Guid, so a
            // type without a Guid-formatted value makes the Guid constructor throw. Priority is
            // always Normal, and IsDisabled is the inverse of EstActive.
            ScheduledTaskSetting toReturn = new ScheduledTaskSetting()
            {
                TaskId = new Guid(EnumHelper.GetDataValue<TaskType?>(tache.TypeTache)),
                Id = tache.Id,
                LaunchingCommand = tache.CommandeLancement,
                LaunchingParameters = tache.ParametresLancement,
                BeginDate = tache.DateDebut,
                IsDisabled = !tache.EstActive,
                Priority = Data.Task.TaskPriority.Normal,
                Token = SymetricCryptography.DecryptString(tache.Token, "TachePlanifieeVersScheduledTaskSetting")
            };

            if (RecurrenceTachePlanifiee.ChaqueMinute.Equals(tache.Recurrence))
            {
                // Hours and minutes are folded into minutes: 1 hour 30 gives 30 + 1 * 60 = 90, and
                // if either part is null the sum is null. Within the 0–23 and 0–59 ranges checked
                // in TachePlanifieeRules, the largest value is 1439, which fits in a short.
                toReturn.MinutesFrequency = (short?)(tache.FrequenceMinutes + (tache.FrequenceHeures * 60));
            }
            else if (RecurrenceTachePlanifiee.ChaqueMois.Equals(tache.Recurrence))
            {
                toReturn.MonthsFrequency = tache.FrequenceMois;
            }
            else if (RecurrenceTachePlanifiee.ChaqueSemaine.Equals(tache.Recurrence))
            {
                toReturn.DaysOfWeek = tache.JoursSemaine;
            }
            else if (RecurrenceTachePlanifiee.Quotidienne.Equals(tache.Recurrence))
            {
                // A daily task is sent as a task that runs on every day of the week,
                // CstTaches.TousLesJours.
                toReturn.DaysOfWeek = CstTaches.TousLesJours;
            }

            return toReturn;
        }
        #endregion

        #region ScheduledTaskSettingVersTachePlanifiee
        public static TachePlanifiee ScheduledTaskSettingVersTachePlanifiee(ScheduledTaskSetting task)
        {
            TachePlanifiee toReturn = new TachePlanifiee()
            {
                Id = task.Id,
                TypeTache = EnumHelper.GetValueOfEnum<TaskType>(task.TaskId.ToString()),
                CommandeLancement = task.LaunchingCommand,
                ParametresLancement = task.LaunchingParameters,
                DateDebut = task.BeginDate,
                JoursSemaine = task.DaysOfWeek,
                FrequenceMois = task.MonthsFrequency,
                EstActive = !task.IsDisabled,
                DateProchaineExecution = task.NextExecutionDate
            };

            if (task.MinutesFrequency != null)
            {
                // The minute count is split back: 90 gives floor(90 / 60) = 1 hour and 90 - 60 =
                // 30 minutes.
                toReturn.FrequenceHeures = (short)(System.Math.Floor((double)task.MinutesFrequency / 60));
                toReturn.FrequenceMinutes = (short)(task.MinutesFrequency - (toReturn.FrequenceHeures * 60));
            }
            //Controle pour savoir quelle date voulu
            if (toReturn.JoursSemaine != null)
            {
                // Precedence is days of the week, then months, then minutes. Because daily tasks
                // are stored as TousLesJours, a weekly task with every day selected also reads
                // back as Quotidienne. When no field is set, Recurrence is left unassigned.
                if (CstTaches.TousLesJours == toReturn.JoursSemaine)
                {
                    toReturn.Recurrence = RecurrenceTachePlanifiee.Quotidienne;
                }
                else
                {
                    toReturn.Recurrence = RecurrenceTachePlanifiee.ChaqueSemaine;
                }
            }
            else if (toReturn.FrequenceMois != null)
            {
                toReturn.Recurrence = RecurrenceTachePlanifiee.ChaqueMois;
            }
            else if (toReturn.FrequenceMinutes != null)
            {
                toReturn.Recurrence = RecurrenceTachePlanifiee.ChaqueMinute;
            }
            return toReturn;
        }
        #endregion
    }
}
