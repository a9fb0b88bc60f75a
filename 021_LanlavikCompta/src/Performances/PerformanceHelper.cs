using Lanlavik.Compta.Performances;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Threading;

namespace Lanlavik.Compta.Performances
{
    /// <summary>
    /// Outils pour mesurer la performance
    /// </summary>
    public static class PerformanceHelper
    {
        /// <summary>
        /// Affiche le résultat après avoir terminé le traitement.
        /// </summary>
        /// <param name="nomMesure">Nom de la mesure</param>
        /// <param name="chronoTraitement">Chrono de méthode</param>
        /// <param name="chronoTotal">Chrono total</param>
        public static void DispatcherAfficherResultatMesure(string nomMesure, Stopwatch chronoTraitement, Stopwatch chronoTotal)
        {
            // Queued on the current thread's dispatcher at ApplicationIdle, so the line is written
            // only after pending work, including rendering, has finished. The total timer
            // therefore measures the time until the UI is idle.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                // The total timer is stopped inside the idle callback, not when the action
                // returns.
                chronoTotal.Stop();
                // Appends to the file named in the Preference setting, whose default is
                // MesurePerformance.log. A relative name resolves against the current directory.
                // Example line: "<now> - Name - Traitement : 120 ms. Total : 350 ms.".
                File.AppendAllText(Performance.Default.Preference.FichierDestination, Environment.NewLine + DateTime.Now.ToString() + " - " + nomMesure + " - " + "Traitement :" + " " + chronoTraitement.ElapsedMilliseconds + " " + "ms." + " " + "Total :" + " " + chronoTotal.ElapsedMilliseconds + " " + "ms.");
            }), DispatcherPriority.ApplicationIdle, null);
        }

        /// <summary>
        /// Arrête le chrono et affiche après avoir terminé le traitement.
        /// </summary>
        /// <param name="nomMesure">Nom de la mesure</param>
        /// <param name="chronoMethode">Chrono de méthode</param>
        public static void StopperChronoEtDispatcherAffichageResultatMesure(string nomMesure, Stopwatch chronoMethode)
        {
            // Stopped right away, so the logged time covers only the work already done; the write
            // is deferred until idle.
            chronoMethode.Stop();
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                // chronoMethode is captured: restarting it before the idle callback runs changes
                // the value that gets logged.
                File.AppendAllText(Performance.Default.Preference.FichierDestination, Environment.NewLine + DateTime.Now.ToString() + " - " + "Appel à" + " " + nomMesure + " " + ":" + " " + chronoMethode.ElapsedMilliseconds + " " + "ms.");
            }), DispatcherPriority.ApplicationIdle, null);
        }

        /// <summary>
        /// Lance une action et la méthode pour mesurer le résultat.
        /// </summary>
        /// <param name="action">Action</param>
        /// <param name="nomMesure">Nom de la mesure</param>
        /// <param name="doitMesurer">Boolean si doit mesurer</param>
        public static void LancerActionEtMesurerSiNecessaire(Action action, string nomMesure, bool doitMesurer)
        {
            if (doitMesurer)
            {
                var chronoTotal = new Stopwatch();
                var chronoTraitement = new Stopwatch();
                chronoTotal.Start();

                // Queued before the action runs. On the UI thread the callback can only run once
                // the action has returned and the dispatcher is idle, and by then chronoTraitement
                // has been stopped.
                PerformanceHelper.DispatcherAfficherResultatMesure(nomMesure, chronoTraitement, chronoTotal);

                // The processing timer covers only the action itself; the total timer started
                // earlier also covers the wait until idle.
                chronoTraitement.Start();
                // If the action throws, chronoTraitement is never stopped, and the queued write
                // still runs later with whatever time has accumulated.
                action();
                chronoTraitement.Stop();
            }
            else
            {
                action();
            }
        }

    }
}
