using System;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Runtime.Remoting.Internal;

namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// <see cref="RemotingManager"/> generic definition
    /// </summary>
    /// <typeparam name="TManager">Concrete definition of <see cref="RemotingManager"/></typeparam>
    public class RemotingManagerDescription<TManager> : ObjectDescriptionBase<TManager>
        where TManager : class, IRemotingManager, new()
    {
        private readonly string _assemblyName;
        private readonly string _friendlyName;
        private readonly string _typeName;


        /// <summary>        
        /// </summary>
        /// <param name="friendlyName"><see cref="Lanlavik.ComponentModel.ObjectReference.Identifier"/> of <see cref="ObjectDescription{T}"/> resolved by <see cref="InstanceRef"/></param>
        /// <param name="assemblyName">Assembly of component that <see cref="IRemotingManager"/> can load</param>
        /// <param name="typeName">Type of component that <see cref="IRemotingManager"/> can load</param>
        /// <exception cref="ArgumentNullException">if friendlyName, assemblyName or typeName are null</exception>
        public RemotingManagerDescription(string friendlyName, string assemblyName, string typeName)
            : base(ObjectScope.Application)
        {
            if (string.IsNullOrEmpty(friendlyName))
                throw new ArgumentNullException("friendlyName", "friendlyName can't be null or empty");
            if (string.IsNullOrEmpty(assemblyName))
                throw new ArgumentNullException("assemblyName", "assemblyName can't be null or empty");
            if (string.IsNullOrEmpty(typeName))
                throw new ArgumentNullException("typeName", "typeName can't be null or empty");

            _friendlyName = friendlyName;
            _assemblyName = assemblyName;
            _typeName = typeName;
        }

        /// <summary>
        /// Create an new generic <see cref="IRemotingManager"/> and prepare it environment
        /// </summary>
        /// <returns>New <see cref="IRemotingManager"/> concrete generic implementation </returns>
        /// <exception cref="InvalidCastException"> if TManager is not implements <see cref="IRemotingManagerProperties" />
        /// </exception>
        protected override TManager CreateInstance()
        {
            var result = new TManager() as IRemotingManagerProperties;

            if (result == null)
                throw new InvalidCastException("manager must implement a IRemotingManagerProperties interface");

            result.SetFriendlyName(_friendlyName);
            result.SetAssemblyName(_assemblyName);
            result.SetTypeName(_typeName);
            
            return result as TManager;
        }
    }
}
