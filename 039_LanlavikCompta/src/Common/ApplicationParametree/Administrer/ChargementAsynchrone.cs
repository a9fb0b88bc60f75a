using System;
using System.Threading;
using Lanlavik.Data;
using Lanlavik.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Cette classe permet de traiter de manière asynchrone des objets de type {T}
    /// </summary>
    /// <typeparam name="T">Type des objets de l'élément à traiter de manière asynchrone</typeparam>
    public class ChargementAsynchrone<T, TParam> : ChargementAsynchrone<T, TParam, T> where T : class
    {
        #region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="doWork">Méthode de chargement des données</param>
        /// <param name="element">L'élément auquel des données seront liées</param>
        /// <param name="param">Paramètres de chargement</param>
        /// <param name="dureeAvantTraitement">Durée d'attente avant d'exécuter la méthode 'doWork'</param>
        public ChargementAsynchrone(Func<T, TParam, BusinessResult<T>> doWork, T element, TParam param, int dureeAvantTraitement) : base(doWork, element, param, dureeAvantTraitement)
        { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="doWork">Méthode de chargement des données</param>
        /// <param name="element">L'élément auquel des données seront liées</param>
        /// <param name="param">Paramètres de chargement</param>
        public ChargementAsynchrone(Func<T, TParam, BusinessResult<T>> doWork, T element, TParam param) : this(doWork, element, param, 0)
        { }
        #endregion
    }

    /// <summary>
    /// Cette classe permet de traiter de manière asynchrone des objets de type {T}, le type TResult reste inconnu
    /// </summary>
    /// <typeparam name="T">Type des objets de l'élément à traiter de manière asynchrone</typeparam>
    /// <typeparam name="TResult">Type de l'objet retourné par la méthode qui sera exécutée</typeparam>
    public class ChargementAsynchrone<T, TParam, TResult> : IDisposable where T : class
    {
        #region Champs
        /// <summary>
        /// Built once per instance, so each ChargementAsynchrone runs its load only through this
        /// single worker.
        /// </summary>
        private readonly AsyncWorker<BusinessResult<TResult>> _doWork;
        private Timer _timer;
        #endregion

        #region Events
        /// <summary>
        /// Evénement levé lorsque l'élément à été traité
        /// </summary>
        public event EventHandler<FinishedEventArgs<BusinessResult<TResult>, TParam, T>> Finished;

        /// <summary>
        /// Evénement levé lorsqu'il est possible de traiter l'élément
        /// </summary>
        public event EventHandler<CanDoWorkEventArgs<T>> CanDoWork;

        /// <summary>
        /// Evénement levé juste avant le traitement de l'élément
        /// </summary>
        public event EventHandler<ElementEventArgs<T>> PreTreatment;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="doWork">Méthode de chargement des données</param>
        /// <param name="emetteur">Emetteur de l'événement de recherche</param>
        /// <param name="param">Paramètres de chargement</param>
        /// <param name="dureeAvantTraitement">Durée d'attente avant d'exécuter la méthode 'doWork'</param>
        public ChargementAsynchrone(Func<T, TParam, BusinessResult<TResult>> doWork, T emetteur, TParam param, int dureeAvantTraitement)
        {
            // The lambda captures emetteur and param, so doWork always receives the values given
            // at construction.
            _doWork = new AsyncWorker<BusinessResult<TResult>>(() => doWork(emetteur, param));
            // The worker's own sender and args are dropped; subscribers instead get the captured
            // param and emetteur, together with _doWork.Result.
            _doWork.Finished += ((s, e) => _doWork_Finished(param, emetteur));
            // One-shot System.Threading.Timer: period Infinite makes it fire once, after
            // dureeAvantTraitement ms (0 means right away), on a thread-pool thread. Handlers of
            // CanDoWork and PreTreatment therefore run off the UI thread. emetteur is passed back
            // as the callback state.
            _timer = new Timer(TimerCallback, emetteur, dureeAvantTraitement, Timeout.Infinite);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="doWork">Méthode de chargement des données</param>
        /// <param name="emetteur">Emetteur de l'événement de recherche</param>
        /// <param name="param">Paramètres de chargement</param>
        public ChargementAsynchrone(Func<T, TParam, BusinessResult<TResult>> doWork, T emetteur, TParam param) : this(doWork, emetteur, param, 0)
        { }
        #endregion

        #region Event Invoker

        private void OnFinished(TParam parametre, T emetteur)
        {
            if (Finished != null)
            {
                // Reads _doWork.Result when the worker signals it has finished; Resultat carries
                // whatever BusinessResult doWork returned.
                Finished.Invoke(this, new FinishedEventArgs<BusinessResult<TResult>, TParam, T>() { Resultat = _doWork.Result, Parametre = parametre, Emetteur = emetteur });
            }
        }

        private bool OnCanDoWork(T emetteur)
        {
            // Work is allowed by default. All handlers share this one args object, so the last
            // handler to write CanDoWork decides.
            CanDoWorkEventArgs<T> arg = new CanDoWorkEventArgs<T> { CanDoWork = true, Emetteur = emetteur };
            if (CanDoWork != null)
            {
                CanDoWork.Invoke(this, arg);
            }
            // false cancels the load for good: the timer does not fire again, and PreTreatment and
            // Finished are never raised.
            return arg.CanDoWork;
        }

        private void OnPreTreatment(T emetteur)
        {
            if (PreTreatment != null)
            {
                PreTreatment.Invoke(this, new ElementEventArgs<T> { Emetteur = emetteur });
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Order matters: the veto comes first, then PreTreatment, then the start, so PreTreatment
        /// handlers run before doWork begins.
        /// </summary>
        private void TimerCallback(object state)
        {
            // state is the emetteur passed to the timer; a null emetteur stays null here.
            T emetteurRecherche = state as T;

            if (OnCanDoWork(emetteurRecherche))
            {
                OnPreTreatment(emetteurRecherche);

                _doWork.Start();
            }
        }

        private void _doWork_Finished(TParam parametre, T emetteur)
        {
            OnFinished(parametre, emetteur);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Libère les ressources
        /// </summary>
        public void Dispose()
        {
            // Disposing before the delay has elapsed stops the timer, so the load does not start.
            // It does not stop a load already running through _doWork.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Détructeur de l'objet
        /// </summary>
        ~ChargementAsynchrone()
        {
            // The finalizer path releases nothing, because the timer is only disposed when
            // disposing is true.
            Dispose(false);
        }

        /// <summary>
        /// Libère les ressources
        /// </summary>
        /// <param name="disposing">true = libère les ressources managées et non managées, false = libère uniquement les ressources non managées</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check and reset make repeated Dispose calls do nothing after the first
                // one.
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Paramètres référençant l'élément qui a levé un événement avec paramètre
    /// </summary>
    /// <typeparam name="T">Type de l'objet référencé et envoyé en paramètre</typeparam>
    public class ElementEventArgs<T> : EventArgs
    {
        #region Properties

        /// <summary>
        /// Object
        /// </summary>
        public T Emetteur { get; set; }
        #endregion
    }

    /// <summary>
    /// Paramètres référençant l'élément qui a levé un événement avec paramètre et fin de traitement
    /// </summary>
    public class FinishedEventArgs<TResult, TParam, T> : ElementEventArgs<T>
    {
        #region Properties

        /// <summary>
        /// Paramètre ajouté lors du lancement de l'opération
        /// </summary>
        public TParam Parametre
        {
            get;
            set;
        }

        /// <summary>
        /// Résultat renvoyé lors de la fin du traitement
        /// </summary>
        public TResult Resultat
        {
            get;
            set;
        }
        #endregion
    }

    /// <summary>
    /// Paramètres référençant l'élément qui a levé un événement 'CanDoWork" (S'utilise dans le cycle d'exécution d'un ChargementAsynchrone)
    /// </summary>
    public class CanDoWorkEventArgs<T> : ElementEventArgs<T>
    {
        #region Properties

        /// <summary>
        /// Une fois dans l'événement CanDoWork utilisez cette propriété pour autorisé ou non le ChargementAsynchrone à poursuivre
        /// </summary>
        public bool CanDoWork { get; set; }
        #endregion
    }
}
