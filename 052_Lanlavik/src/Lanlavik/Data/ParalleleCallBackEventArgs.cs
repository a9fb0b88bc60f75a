using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Paramètres transmis à la CallBack Func<ParalleleCallBackEventArgs<TParam>, BusinessResult<List<TEntity>>>
    /// par ParalleleCacheFiller
    /// </summary>
    /// <typeparam name="TParam">Type libre des paramètres</typeparam>
    public class ParalleleCallBackEventArgs<TParam> : EventArgs
    {
        /// <summary>
        /// Wraps the caller's parameter so it reaches the fill callback unchanged.
        /// </summary>
        public ParalleleCallBackEventArgs(TParam parameter)
        {
            this.Parameter = parameter;
        }

        /// <summary>
        /// Type libre des paramètres.
        /// Ce type peut être before3.5 :)
        /// </summary>
        public TParam Parameter { get; private set; }
    }
}
