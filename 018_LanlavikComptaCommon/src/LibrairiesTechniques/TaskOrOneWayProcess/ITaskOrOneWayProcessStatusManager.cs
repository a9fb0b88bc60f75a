using Lanlavik.Data;
using Lanlavik.Data.Process;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Interface du manager qui va centraliser les messages 
    /// et le controle au log des OneWayProcess(CommandLine, tâche pour le batch)/
    /// </summary>
    /// <typeparam name="T">A renseigner</typeparam>
    public interface ITaskOrOneWayProcessStatusManager<T> where T : class, new()
    {
        /// <summary>
        /// Obtient l'enumerateur WorkStateProcessus du OneWayProcess
        /// </summary>
        WorkStateProcessus Status { get; }

        /// <summary>
        /// Mets le status du OneWayProcess en cours avec WorkStateProcessus pour deviner ce que le OneWayProcess/tâche fait actuellement 
        /// appuyé du commentaire detaillé
        /// comment fait ce commentaire au lieu d'avoir un enum pour chaque message pour chaque action, trop d'enumétion ça été jugé trop compliqué et inutile
        /// nayant pas compris en profondeur le détail du scénario..
        /// </summary>
        /// <param name="state">A renseigner</param>
        /// <param name="comment">A renseigner</param>
        /// <returns>
        ///     <see cref="BusinessResult" />
        /// </returns>
        BusinessResult UpdateStatus(WorkStateProcessus state, string comment);

        /// <summary>
        /// Mets le status du OneWayProcess en cours avec WorkStateProcessus pour deviner ce que le OneWayProcess/tâche fait actuellement 
        /// appuyé du commentaire detaillé
        /// comment fait ce commentaire au lieu d'avoir un enum pour chaque message pour chaque action, trop d'enumétion ça été jugé trop compliqué et inutile
        /// nayant pas compris en profondeur le détail du scénario..
        /// Incremente egalement le nombre d'element traité
        /// </summary>
        /// <param name="state">A renseigner</param>
        /// <param name="comment">A renseigner</param>
        /// <param name="stepIncrement">A renseigner</param>
        /// <returns>
        ///     <see cref="BusinessResult" />
        /// </returns>
        BusinessResult UpdateStatus(WorkStateProcessus state, string comment, int stepIncrement);

        /// <summary>
        /// Indique si l'annulation du plan/tâche/OneWayProcess a été demandée
        /// </summary>
        /// <returns>
        ///     <see cref="BusinessResult{T}" />
        /// </returns>
        BusinessResult<bool> HasCancellationBeenRequested();
    }
}
