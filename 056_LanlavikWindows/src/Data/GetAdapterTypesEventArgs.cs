using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Types d'adaptateurs qu'un manager de module fait inscrire dans la fabrique de son module.
    /// </summary>
    public class GetAdapterTypesEventArgs : EventArgs
    {
        private readonly List<Type> _adapterTypes = new List<Type>();
        private readonly Dictionary<Type, Type> _adaptedAdapterPairTypes = new Dictionary<Type, Type>();

        /// <summary>
        /// Types d'adaptateurs à inscrire.
        /// </summary>
        public List<Type> AdapterTypes
        {
            get { return _adapterTypes; }
        }

        /// <summary>
        /// Types d'adaptateurs à inscrire pour un type d'entité donné (clé : type de l'entité, valeur : type de l'adaptateur).
        /// </summary>
        public Dictionary<Type, Type> AdaptedAdapterPairTypes
        {
            get { return _adaptedAdapterPairTypes; }
        }
    }
}
