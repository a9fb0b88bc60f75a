using System;
using System.Diagnostics;
using System.Threading.Tasks;
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe database timer helper.
    /// </summary>
    public static class TimerHelper
    {
        /// <summary>
        /// Method to wait for.
        /// </summary>
        /// <param name="predicateEndWaiting">The predicate end waiting .</param>
        /// <param name="timeSpan">The time span .</param>
        public static void WaitFor(Func<bool> predicateEndWaiting, TimeSpan timeSpan)
        {
            WaitFor(predicateEndWaiting, (long)timeSpan.TotalMilliseconds);
        }
        /// <summary>
        /// Method to wait for.
        /// </summary>
        /// <param name="predicateEndWaiting">The predicate end waiting .</param>
        /// <param name="timeMillisecondsMax">The time milliseconds max .</param>
        public static void WaitFor(Func<bool> predicateEndWaiting, long timeMillisecondsMax)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();
            // This loop spins without sleeping, so it keeps a thread busy for up to the whole time
            // limit.
            while (!predicateEndWaiting.Invoke())
            {
                if (timer.ElapsedMilliseconds >= timeMillisecondsMax)
                {
                    break;
                }
            }
            timer.Stop();
            // The predicate is checked once more after the loop, so a condition that turns true
            // exactly at the deadline does not throw.
            if (!predicateEndWaiting.Invoke())
            {
                throw new TimeoutException(string.Format("Limite de temps {0} ms", timeMillisecondsMax));
            }
        }
        /// <summary>
        /// Method to wait for five seconds max.
        /// </summary>
        /// <param name="predicateEndWaiting">The predicate end waiting .</param>
        public static void WaitForFiveSecondsMax(Func<bool> predicateEndWaiting)
        {
            WaitFor(predicateEndWaiting, 5000);
        }
        /// <summary>
        /// Method to verify during.
        /// </summary>
        /// <param name="predicate">The predicate .</param>
        /// <param name="timeMilliseconds">The time milliseconds .</param>
        /// <returns>The task.</returns>
        public static async Task VerifyDuring(Func<bool> predicate, long timeMilliseconds)
        {
            Stopwatch chrono = new Stopwatch();
            chrono.Start();
            // The predicate must hold the whole time; a zero or negative duration returns at once
            // without checking it.
            while (chrono.ElapsedMilliseconds < timeMilliseconds)
            {
                if (!(predicate).Invoke())
                {
                    throw new InvalidOperationException(string.Format("Condition invalide dans le temps imparti de {0} ms", timeMilliseconds));
                }
                // Sampling every 50 ms means a condition that breaks only briefly between two
                // checks can go unnoticed.
                await Task.Delay(50);
            }
            chrono.Stop();
        }
        /// <summary>
        /// Method to verify during one second.
        /// </summary>
        /// <param name="predicateEndWaiting">The predicate end waiting .</param>
        /// <returns>The task.</returns>
        public static Task VerifyDuringOneSecond(Func<bool> predicateEndWaiting)
        {
            return VerifyDuring(predicateEndWaiting, 1000);
        }
        /// <summary>
        /// Method to verify during five seconds.
        /// </summary>
        /// <param name="predicateEndWaiting">The predicate end waiting .</param>
        /// <returns>The task.</returns>
        public static Task VerifyDuringFiveSeconds(Func<bool> predicateEndWaiting)
        {
            return VerifyDuring(predicateEndWaiting, 5000);
        }
    }
}
