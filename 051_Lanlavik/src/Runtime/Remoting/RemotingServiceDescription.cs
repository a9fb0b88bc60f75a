using System;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// <see cref="RemotingServiceDescription{TService}"/> generic definition
    /// </summary>
    /// <typeparam name="TManager">Concrete <see cref="IRemotingManager"/> type that must contain this service</typeparam>
    /// <typeparam name="TService">Concrete definition of <see cref="RemotingService{TManager,TContract}"/></typeparam>
    public class RemotingServiceDescription<TManager, TService> : ObjectDescriptionBase<TService>
        where TManager : class, IRemotingManager, new()
        where TService : class, IRemotingServiceBase
    {
        private readonly RemotingManagerDescription<TManager> _remotingManagerDescription;

        /// <summary>         
        /// </summary>
        /// <param name="scope"><see cref="Lanlavik.ComponentModel.ObjectReference.Scope"/> of <see cref="ObjectDescription{T}"/> resolved by <see cref="InstanceRef"/></param>
        /// <param name="remotingManagerDescription"><see cref="RemotingManagerDescription{TManager}"/>that using of this <see cref="TService"/></param>
        /// <exception cref="System.ArgumentNullException">if remotingManagerDescription is null</exception>
        public RemotingServiceDescription(ObjectScope scope, RemotingManagerDescription<TManager> remotingManagerDescription)
            : base(scope)
        {
            if (remotingManagerDescription == null) throw new ArgumentNullException("remotingManagerDescription");
            _remotingManagerDescription = remotingManagerDescription;
        }


        /// <summary>
        /// Don't use this method. Use <see cref="CreateInstance(IObjectProvider)"/>
        /// </summary>
        /// <returns>new instance of <see cref="TService"/></returns>
        protected override TService CreateInstance()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Initialize contract and manager by <see cref="ObjectDescriptionBase{TService}.ObjectProvider"/>
        /// </summary>
        /// <param name="objectProvider">Service provide used to create <see cref="IRemotingServiceBase"/></param>
        /// <returns><see cref="TService"/> initializaed</returns>
        protected override TService CreateInstance(IObjectProvider objectProvider)
        {
            if (_remotingManagerDescription == null)
                throw new InvalidOperationException("_remotingManagerDescription should not be null");

            var manager = objectProvider.InstanceFor(_remotingManagerDescription);
            var service = ((IRemotingServiceProvider)manager).GetService<TService>();
            
            return service;
        }
    }
}
