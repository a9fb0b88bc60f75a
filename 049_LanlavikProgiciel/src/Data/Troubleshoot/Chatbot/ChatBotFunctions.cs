namespace Lanlavik.Progiciel.Data.Troubleshoot.Chatbot
{
    using Lanlavik.Rights;

    /// <summary>
    /// Fonctions soumises à droits de l'assistant de dépannage (chatbot) ; sans droit accordé par l'application, elles sont refusées.
    /// </summary>
    public static class ChatBotFunctions
    {
        /// <summary>
        /// Accès à l'assistant de dépannage.
        /// </summary>
        public static readonly Function ChatBotAccessRightFunction = new Function { Id = "ChatBot.Access", RightType = RightType.None };
    }
}
