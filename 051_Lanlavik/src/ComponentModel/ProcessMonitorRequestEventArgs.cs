#region Usings

using System;

#endregion

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Pemet d'envoyer des valeurs depuis les classes metier vers le MonitorViewModel
    /// </summary>
    /// <typeparam name="TResult">Type de la valeur d'étape</typeparam>
    /// <typeparam name="TContext">Type du contexte, permet de passer des informations supplémentaires</typeparam>
    public class ProcessMonitorRequestEventArgs<TResult, TContext> : EventArgs
    {
        public TContext Context { get; set; } = default(TContext);
        public TResult CurrentValue { get; set; } = default(TResult);
    }
}
