using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Class of Referential cache filler description.
    /// </summary>
    /// <typeparam name="TTechnicalKey">The type of the technical key.</typeparam>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <typeparam name="TQuery">The type of the query.</typeparam>
    /// <typeparam name="TParalleleQueryCacheFiller">The type of the paralleleQueryCacheFiller.</typeparam>
    public class ParalleleQueryCacheFillerDescription<TTechnicalKey, TEntity, TQuery, TParalleleQueryCacheFiller> : ObjectDescriptionBase<TParalleleQueryCacheFiller>
        where TEntity : class
        where TParalleleQueryCacheFiller : ParalleleQueryCacheFiller<TTechnicalKey, TEntity, TQuery>, new()
    {
        private readonly IObjectDescription _objectDescription;
        private readonly Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> _callBack;
        private readonly Func<TEntity, TTechnicalKey> _callBackTechnicalKey;

        /// <summary>
        /// Méthode retournant <see cref="Boolean"/>
        /// <para>true si les requêtes sont égales, false dans le cas contraire</para>
        /// </summary>
        public event QueryEqualsDelegate<TQuery> AreEqualsEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParalleleQueryCacheFillerDescription{TTechnicalKey, TEntity, TQuery, TParalleleQueryCacheFiller}"/> class.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="objectDescription">The objectDescription.</param>
        /// <param name="callBack"></param>
        /// <param name="callBackTechnicalKey"></param>
        public ParalleleQueryCacheFillerDescription(ObjectScope scope,
            IObjectDescription objectDescription,
            Func<ParalleleCallBackEventArgs<TQuery>, BusinessResult<List<TEntity>>> callBack,
            Func<TEntity, TTechnicalKey> callBackTechnicalKey
            ) : base(scope)
        {
            _callBack = callBack;
            _callBackTechnicalKey = callBackTechnicalKey;
            _objectDescription = objectDescription;
        }

        /// <summary>
        /// Method to create a TParalleleQueryCacheFiller instance.
        /// </summary>
        /// <returns>The method instance.</returns>
        protected override TParalleleQueryCacheFiller CreateInstance()
        {
            // The filler is built with a parameterless constructor, so its dependencies are set
            // through the internal properties.
            var toReturn = new TParalleleQueryCacheFiller
                               {
                                   CacheDescription = _objectDescription,
                                   CallBack = _callBack,
                                   CallBackTechnicalKey = _callBackTechnicalKey,
                               };
            // As with the cache description, only handlers present at creation time are copied to
            // the filler.
            toReturn.AreEqualsEvent += AreEqualsEvent;
            return toReturn;
        }
    }
}
