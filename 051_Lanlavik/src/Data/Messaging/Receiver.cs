using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Destinataire d'un message.
    /// </summary>
    [Serializable]
    public class Receiver : MessageUserBase
    {
        public string FirstName { get; set; }
    }
}
