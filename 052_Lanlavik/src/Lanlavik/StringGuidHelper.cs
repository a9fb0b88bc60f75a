using System;
using System.Collections.Generic;

namespace Lanlavik
{
    /// <summary>
    /// Contient les traitements automatisés pour le passage STRING / GUID
    /// </summary>
    [CLSCompliant(false)]
    public static class StringGuidHelper
    {
        /// <summary>
        /// Converti une string en une liste de string en fonction des paramétres d'enregistrements
        /// </summary>
        /// <param name="chaineADecouper">chaine à découper</param>
        /// <returns>une liste avec les paramétres</returns>
        public static List<string> ChaineVersListe(string chaineADecouper)
        {
            // Splitting follows StringHelper.StringToList; this only copies the result into a
            // List.
            return new List<string>(StringHelper.StringToList(chaineADecouper));
        }

        /// <summary>
        /// Converti une listeGuid en listeString
        /// </summary>
        /// <param name="listeGuid">Liste de Guid</param>
        /// <returns>Liste de des guid sous forme de string</returns>
        public static List<string> ListeGuidVersListeString(List<Guid> listeGuid)
        {
            List<string> listeString = new List<string>();
            foreach (Guid tmpGuid in listeGuid)
            {
                listeString.Add(tmpGuid.ToString());
            }

            return listeString;
        }

        /// <summary>
        /// Convertion d'un liste de chaine en liste de Guid
        /// </summary>
        /// <param name="chaines">Une liste de chaines</param>
        /// <returns>Une liste de Guid</returns>
        public static List<Guid> ListeStringVersListeGuid(List<string> chaines)
        {
            List<Guid> listeGuids = new List<Guid>();
            Guid tmpGuid;

            foreach (string item in chaines)
            {
                // Strings that cannot be parsed are dropped silently, so the result may be shorter
                // than the input.
                if (Guid.TryParse(item, out tmpGuid))
                {
                    listeGuids.Add(tmpGuid);
                }
            }

            return listeGuids;
        }

        /// <summary>
        /// Converti une string en liste de guid grâce aux paramétres d'enregistrement
        /// </summary>
        /// <param name="chaine">Une string avec des paramétres pour découper</param>
        /// <returns>Une liste de Guid</returns>
        public static List<Guid> ChaineVersListeGuid(string chaine)
        {
            return ListeStringVersListeGuid(ChaineVersListe(chaine));
        }

        /// <summary>
        /// Converti une chaine de caractéres en guid
        /// </summary>
        /// <param name="chaine">La chaine à convertir</param>
        /// <returns>Un guid vide si la chaine n'est pas convertible, sinon un guid</returns>
        public static Guid StringEnGuid(string chaine)
        {
            Guid newGuid;
            // An invalid or null string gives Guid.Empty, which callers cannot tell apart from a
            // real empty guid.
            if (Guid.TryParse(chaine, out newGuid))
            {
                return newGuid;
            }
            else
            {
                return Guid.Empty;
            }
        }
    }
}
