/*
 * Provides the error-message keys for journal checks, each one the root
 * "ComptaGenerale.Common.JournalErrors." followed by the field name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class JournauxErrorsCodes
    {
        private const string Namespace = "ComptaGenerale.Common";
        /// <summary>
        /// The resource segment is the singular JournalErrors, unlike the class name, so keys read
        /// "ComptaGenerale.Common.JournalErrors.&lt;Name&gt;".
        /// </summary>
        private const string ResourceName = "JournalErrors";
        private const string ResourceNameComplet = "ComptaGenerale.Common.JournalErrors";
        private const string Racine = "ComptaGenerale.Common.JournalErrors.";
        public static readonly string CodeJournalAbsent = Racine + "CodeJournalAbsent";
        public static readonly string ClasseJournalIncorrecte = Racine + "ClasseJournalIncorrecte";
        public static readonly string JournalUtiliseDansPreferences = Racine + "JournalUtiliseDansPreferences";
        public static readonly string JournalInexistant = Racine + "JournalInexistant";
        public static readonly string CreationJournalInterdite = Racine + "CreationJournalInterdite";
    }
}
