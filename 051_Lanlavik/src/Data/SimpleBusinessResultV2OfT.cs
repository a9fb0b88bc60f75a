using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat métier simplifié des services externes qui renvoie une valeur.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleBusinessResultV2<T> : SimpleBusinessResultV2
    {
        [DataMember]
        public T Value { get; set; }
    }
}
