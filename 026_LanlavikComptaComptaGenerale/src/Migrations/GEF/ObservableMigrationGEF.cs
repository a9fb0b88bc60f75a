/*
 * Provides a list-based IObservable base. Subscribe adds an observer and returns a token whose
 * Dispose removes it. NotifierProgression calls OnNext on every observer, one after another, in
 * subscription order. This class never sends OnError or OnCompleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public abstract class ObservableMigrationGEF<T>:IObservable<T> where T : class
    {
        /// <summary>
        /// The token keeps the list as a non-generic IList so that it can remove the observer from
        /// the typed list. Disposing it twice is harmless, because List.Remove only returns false.
        /// </summary>
        private sealed class DisposeObserver: IDisposable
        {
            private readonly Object _observer;
            private readonly IList _listeObserver;

            public void Dispose()
            {
                _listeObserver.Remove(_observer);
            }

            public DisposeObserver(IList listeObserver, Object observer)
            {
                Requires.NotNull(listeObserver, "listeObserver");
                Requires.NotNull(observer, "observer");

                this._listeObserver = listeObserver;
                this._observer = observer;
            }
        }
        
        /// <summary>
        /// Duplicates are allowed: an observer subscribed twice gets each notification twice.
        /// </summary>
        private readonly List<IObserver<T>> _listeObserver = new List<IObserver<T>>();

        protected void NotifierProgression(T progression)
        {
            Requires.NotNull(progression, "progression");

            foreach (var observer in _listeObserver)
            {
                observer.OnNext(progression);
            }
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            Requires.NotNull(observer, "observer");

            this._listeObserver.Add(observer);
            return new DisposeObserver(_listeObserver, observer);
        }
    }
}
