namespace Lanlavik.Net.MultiSender.Recipients
{
    /// <summary>
    /// État d'un envoi multiple, tel que le rend le service d'envoi du client
    /// (<see cref="MultiSenderClient{TKey, TRecipient}.GetState"/>).
    /// </summary>
    public class SendingState
    {
    }
}
