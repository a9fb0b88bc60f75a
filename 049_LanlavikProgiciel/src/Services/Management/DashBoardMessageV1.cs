/*
 * Data contract for one dashboard message returned by the information service's GetMessages,
 * carrying its title, content, send date, importance flag, display context and offered actions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.DashBoard;

namespace Lanlavik.Progiciel.Services.Management
{
    /// <summary>
    /// Message du tableau de bord transmis par le service d'informations.
    /// </summary>
    [DataContract]
    public class DashBoardMessageV1
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public DateTime SendDate { get; set; }

        [DataMember]
        public string Content { get; set; }

        [DataMember]
        public bool Important { get; set; }

        [DataMember]
        public DisplayContext DisplayContext { get; set; }

        /// <summary>
        /// Starts as an empty list for messages built in code; the data contract serializer does
        /// not run initializers, so a received message without Actions holds null.
        /// </summary>
        [DataMember]
        public List<DashBoardActionV1> Actions { get; set; } = new List<DashBoardActionV1>();
    }
}
