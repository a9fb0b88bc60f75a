/*
 * Runs a thread while showing a gauge-style wait dialog, polling every 20 ms until the thread ends
 * and then closing the dialog. Each poll advances the gauge one step; when it reaches 100 it
 * restarts at 0 and swaps the status between the two messages.
 */
using System;
using System.Globalization;
using System.Threading;
using Lanlavik.Diagnostics;

namespace Lanlavik
{
    /// <summary>
    /// Threads.
    /// </summary>
    public static class ThreadHelper
    {
        /// <summary>
        /// Démarrer un thread avec une feuille d'attente animée.
        /// </summary>
        /// <param name="thread">Le thread.</param>
        /// <param name="message1">Le premier message à afficher.</param>
        /// <param name="message2">Le deuxième message à afficher.</param>
        public static void StartWithProgressBar(this Thread thread, string message1, string message2)
        {
            Wait attente = new Wait();
            // The maximum of 100 matches the Position limit tested in the loop.
            attente.Start(WaitDialogMode.Jauge, WaitOptions.None, 100, message1, message1);

            try
            {
                thread.Start();

                while (thread.IsAlive)
                {
                    Thread.Sleep(20);
                    // With 20 ms sleeps, one full sweep of 100 steps takes at least about 2
                    // seconds before the status text swaps.
                    if (attente.Position < 100)
                    {
                        attente.ProgressOne();
                    }
                    else
                    {
                        attente.Position = 0;
                        // object.Equals tolerates a null Status; any status other than message1
                        // switches to message1.
                        if (object.Equals(attente.Status, message1))
                        {
                            attente.Status = message2;
                        }
                        else
                        {
                            attente.Status = message1;
                        }
                    }
                }
            }
            finally
            {
                // Stop runs even if Start or the loop throws; a NullReferenceException from Stop
                // is only traced, so it cannot replace an exception already propagating.
                try
                {
                    attente.Stop();
                }
                catch (NullReferenceException ex)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Wait.Stop : {0}", ex.Message));
                }
            }
        }
    }
}
