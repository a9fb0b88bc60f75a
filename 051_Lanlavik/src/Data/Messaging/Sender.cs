using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Expéditeur d'un message.
    /// </summary>
    [Serializable]
    public class Sender : MessageUserBase
    {
    }
}
