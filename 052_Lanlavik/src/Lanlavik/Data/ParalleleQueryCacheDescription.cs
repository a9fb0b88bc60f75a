using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description of a parallel query cache.
    /// </summary>
    /// <typeparam name="TTechnicalKey">The type of the technical key.</typeparam>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <typeparam name="TQuery">The type of the query.</typeparam>
    public class ParalleleQueryCacheDescription<TTechnicalKey, TEntity, TQuery> : ObjectDescriptionBase<ParalleleQueryCache<TTechnicalKey, TEntity, TQuery>> where TEntity : class
    {
        /// <summary>
        /// The callback runs off the calling thread; its result list becomes the cache content for
        /// one query.
        /// </summary>
        private readonly Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> _callBack;
        /// <summary>
        /// May be null when the three-argument constructor is not used; it is passed on to the
        /// cache as is.
        /// </summary>
        private readonly Func<TEntity, TTechnicalKey> _callBackTechnicalKey;

        /// <summary>
        /// Méthode retournant <see cref="Boolean"/>
        /// <para>true si les requêtes sont égales, false dans le cas contraire</para>
        /// </summary>
        public event QueryEqualsDelegate<TQuery> AreEqualsEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParalleleQueryCacheDescription{TTechnicalKey, TEntity, TQuery}"/> class.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="callBack">Méthode appelée en asynchrone retournant les entités</param>
        public ParalleleQueryCacheDescription(ObjectScope scope,
            Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> callBack)
            : this(scope, callBack, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParalleleQueryCacheDescription{TTechnicalKey, TEntity, TQuery}"/> class.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="callBack">Méthode appelée en asynchrone retournant les entités</param>
        /// <param name="callBackTechnicalKey">Méthode retournant la valeur de la clef primaire de l'entité</param>
        public ParalleleQueryCacheDescription(ObjectScope scope,
            Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> callBack,
            Func<TEntity, TTechnicalKey> callBackTechnicalKey
            ) : base(scope)
        {
            // Both callbacks are only stored here; nothing calls them until a cache instance is
            // created.
            _callBack = callBack;
            _callBackTechnicalKey = callBackTechnicalKey;
        }

        /// <summary>
        /// Method to create a ParalleleQueryCache instance.
        /// </summary>
        /// <returns>The cache instance.</returns>
        protected override ParalleleQueryCache<TTechnicalKey, TEntity, TQuery> CreateInstance()
        {
            // Each created cache gets the same callbacks and the scope of this description.
            var toReturn = new ParalleleQueryCache<TTechnicalKey, TEntity, TQuery>(_callBack, _callBackTechnicalKey, Scope);
            // Handlers attached to this description before creation are copied to the new cache;
            // handlers added to the description later do not reach instances already created.
            toReturn.AreEqualsEvent += AreEqualsEvent;
            return toReturn;
        }
    }
}
