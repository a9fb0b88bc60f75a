using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.DashBoard
{
    /// <summary>
    /// Arguments sérialisés d'une action de message qui ouvre une adresse web.
    /// </summary>
    [DataContract]
    public class ActionOpenWebUrlArguments
    {
        /// <summary>
        /// Adresse à ouvrir.
        /// </summary>
        [DataMember]
        public Uri WebUrl { get; set; }
    }
}
