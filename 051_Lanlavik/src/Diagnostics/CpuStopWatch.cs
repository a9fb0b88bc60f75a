using System;
using System.Diagnostics;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Chronomètre du temps processeur : mesure le temps processeur consommé par le processus entre
    /// <see cref="Start"/> et <see cref="Stop"/>, cumulé d'une mesure à l'autre jusqu'à <see cref="Reset"/>.
    /// </summary>
    public class CpuStopWatch
    {
        private TimeSpan _totalDuration = TimeSpan.Zero;
        private TimeSpan? _startProcessorTime;

        /// <summary>
        /// Temps processeur cumulé des mesures terminées (et de la mesure en cours).
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return _startProcessorTime.HasValue
                    ? _totalDuration + (CurrentProcessorTime() - _startProcessorTime.Value)
                    : _totalDuration;
            }
        }

        /// <summary>
        /// Démarre une mesure ; sans effet si une mesure est en cours.
        /// </summary>
        public void Start()
        {
            if (!_startProcessorTime.HasValue)
            {
                _startProcessorTime = CurrentProcessorTime();
            }
        }

        /// <summary>
        /// Arrête la mesure en cours et l'ajoute au cumul.
        /// </summary>
        public void Stop()
        {
            if (_startProcessorTime.HasValue)
            {
                _totalDuration += CurrentProcessorTime() - _startProcessorTime.Value;
                _startProcessorTime = null;
            }
        }

        /// <summary>
        /// Arrête la mesure en cours et remet le cumul à zéro.
        /// </summary>
        public void Reset()
        {
            _startProcessorTime = null;
            _totalDuration = TimeSpan.Zero;
        }

        private static TimeSpan CurrentProcessorTime()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return process.TotalProcessorTime;
            }
        }
    }
}
