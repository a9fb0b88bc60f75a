using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta
{
    /// <summary>
    /// Classe chargée de lister les objets permettant de charger les caches dans l'application.
    /// </summary>
    public class PrechargeurCaches
    {
        #region Private Fields
        
        /// <summary>
        /// Created lazily on first access to Instance, never at type load.
        /// </summary>
        static PrechargeurCaches _instance = null;
        static object _instanceLock = new object();
        /// <summary>
        /// Holds the registered preloaders in registration order; Lancer runs them in that order.
        /// </summary>
        private readonly List<IPrechargeurCaches> _listePrechargeurs;
        
        #endregion

        #region Public Properties

        /// <summary>
        /// Instance unique de la classe.
        /// </summary>
        public static PrechargeurCaches Instance
        {
            get
            {
                // The lock makes sure concurrent first accesses create only one instance.
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new PrechargeurCaches();
                    }
                    return _instance;
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur protégé.
        /// </summary>
        protected PrechargeurCaches()
        {
            // The constructor is protected, so outside code reaches the shared list only through
            // Instance or a subclass.
            _listePrechargeurs = new List<IPrechargeurCaches>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Méthode permettant d'ajouter un objet prêt à l'emploi.
        /// IMPORTANT : l'objet doit avoir été instancié par le container IOC.
        /// </summary>
        /// <param name="instance">Instance de l'objet à ajouter.</param>
        public void Register(IPrechargeurCaches instance)
        {
            // Duplicates are skipped by List.Contains, which uses Equals, so an instance
            // registered twice runs once. Register is not locked, so concurrent calls can still
            // add twice.
            if (!_listePrechargeurs.Contains(instance))
            {
                _listePrechargeurs.Add(instance);
            }
        }
        
        /// <summary>
        /// Méthode permettant de lancer le chargement des caches.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="chargerLesCachesAsync">Si l'on charge les caches de manière asynchrone.</param>
        public void Lancer(IObjectProvider contexte, bool chargerLesCachesAsync)
        {
            // Registering from inside a preloader's Lancer changes the list during the loop and
            // makes the enumeration throw. With an empty list nothing happens.
            foreach (IPrechargeurCaches prechargeur in _listePrechargeurs)
            {
                // An exception from one preloader stops the loop, and the ones after it are not
                // run.
                prechargeur.Lancer(contexte, chargerLesCachesAsync);
            }
        }

        #endregion        
    }
}
