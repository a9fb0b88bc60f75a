/*
 * Data contract carrying what a queued task needs about its user: identifier, login and the
 * UserCryptedPassword string, plus the task and queue identifiers.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    [DataContract]
    public class COTaskContext
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string UserLogin { get; set; }

        [DataMember]
        public string UserCryptedPassword { get; set; }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public Guid QueueId { get; set; }
    }
}
