using System.Collections.Generic;
using System.Windows.Threading;
using System.Diagnostics;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe pour mesurer le temps d'exécution des actions dans le code.
    /// </summary>
    public class PriseMesureTemps
    {
        /// <summary>
        /// Permet de s'assurer que le thread d'affichage (UI) est terminé.
        /// </summary>
        /// <param name="priority">Priorité du Dispatcher.</param>
        private static void WaitForPriority(DispatcherPriority priority)
        {
            // PushFrame runs a nested message loop on the calling thread. It returns once the
            // Background callback clears Continue, which happens only after the higher-priority
            // work queued ahead of it.
            DispatcherFrame frame = new DispatcherFrame();

            // Ajoute un nouveau frame à la pile des tâches du Dispatcher, avec la priorité souhaitée.
            DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(priority,new DispatcherOperationCallback(ExitFrameOperation), frame);

            // Lance le frame. Permet de ne pas traiter les événements, à l'exception de ceux de la priorité souhaitée.
            Dispatcher.PushFrame(frame);

            // Interruption de force de l'opération empilée dans le dispatcher, si elle n'est pas terminé.
            if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
            {
                // If the frame ended before the callback ran, aborting it keeps it from running
                // later against a frame that is no longer pushed.
                dispatcherOperation.Abort();
            }
        }

        /// <summary>
        /// Méthode de rappel pour la sortie du Frame.
        /// Cette méthode est appelée lorsque la pile des tâches du Dispatcher a traité le frame, 
        /// avec la priorité (càd la méthode WaitFoPriority).
        /// </summary>
        /// <param name="obj">Frame actuel.</param>
        /// <returns>Toujours null.</returns>
        private static object ExitFrameOperation(object obj)
        {
            // L'arrêt du frame est effectif lorsque l'opération passée en paramètre est traitée.
            ((DispatcherFrame)obj).Continue = false;

            return null;
        }
            
        #region Variables
        /// <summary>
        /// Cette variable garantit que la classe est un Singleton.
        /// </summary>
        private static PriseMesureTemps _instance = null;
        
        /// <summary>
        /// Pile des chronos en service.
        /// </summary>
        private Stack<Stopwatch> _chronos;
        #endregion

        #region Propriétées
        /// <summary>
        /// Récupère l'unique instance de cette classe.
        /// </summary>
        protected static PriseMesureTemps Instance
        {
            get
            {
                // Both static methods share this one instance and its stack, so calls must nest in
                // LIFO order.
                if (_instance == null)
                {
                    _instance = new PriseMesureTemps();
                }

                return _instance;
            }
        }
        #endregion
        
        #region Constructeurs
        
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public PriseMesureTemps()
        {
            // Each instance keeps its own stack, separate from the shared Instance.
            _chronos = new Stack<Stopwatch>();
        }
        #endregion

        #region Méthodes

        #region Méthodes publiques

        /// <summary>
        /// Ajoute un chronomètre à la Pile.
        /// </summary>
        public void Start()
        {
            Stopwatch chrono = new Stopwatch();
            
            chrono.Start();

            _chronos.Push(chrono);
        }

        /// <summary>
        /// Arrête le dernier chronomètre (LIFO) et retourne le résultat.
        /// </summary>
        /// <returns>Le résultat de la mesure en millisec.</returns>
        public long Stop()
        {
            // Stop without a matching Start returns -1, not a duration.
            long result = -1;

            if (_chronos.Count > 0)
            {
                Stopwatch chronoStack = _chronos.Pop();

                // The stopwatch keeps running while the dispatcher works through everything queued
                // above Background priority, including layout and rendering, so the result
                // includes drawing time. It is popped before the wait, so a Start or Stop that
                // runs during the wait works on the rest of the stack.
                WaitForPriority(DispatcherPriority.Background);

                chronoStack.Stop();

                result = chronoStack.ElapsedMilliseconds;
            }

            return result;
        }

        /// <summary>
        /// Stop un chrono.
        /// </summary>
        /// <returns>Durée du chrono.</returns>
        public static long StopChrono()
        {
            return Instance.Stop();
        }

        /// <summary>
        /// Création d'un chrono.
        /// </summary>
        public static void StartChrono()
        {
            Instance.Start();
        }
        #endregion
        #endregion

    }
}
