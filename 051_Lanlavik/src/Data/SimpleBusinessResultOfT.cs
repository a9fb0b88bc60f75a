using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat simplifié des services qui renvoie une valeur.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleBusinessResult<T> : SimpleBusinessResult
    {
        [DataMember]
        public T Value { get; set; }
    }
}
