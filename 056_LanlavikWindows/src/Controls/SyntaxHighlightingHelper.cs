using GOLD;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Classe utilitaire pour SyntaxHighlightingTextBox
    /// </summary>
    public static class SyntaxHighlightingHelper
    {
        /// <summary>
        /// Renvoie un objet du type SyntaxError à partir du résultat du parser GOLD
        /// </summary>
        /// <param name="token">Token renvoyé par le parser GOLD suite à un échec de reconnaissance</param>
        /// <returns></returns>
        public static SyntaxError GetSyntaxErrorFromGoldParser(Token token)
        {
            // No token means no error object, so callers must handle null.
            if (token == null) return null;

            // Le parser GOLD indexe les lignes et les colonnes à partir de 0 au lieu de 1
            var syntaxError = new SyntaxError();
            // token.Data is cast directly to string, so a token whose Data is not a string throws
            // here.
            syntaxError.Message = (string)token.Data;
            syntaxError.Line = token.Position().Line + 1;
            syntaxError.Column = token.Position().Column + 1;
            // The underline length is the message length, not the length of the faulty source
            // text.
            syntaxError.Length = syntaxError.Message.Length;

            return syntaxError;
        }
    }
}
