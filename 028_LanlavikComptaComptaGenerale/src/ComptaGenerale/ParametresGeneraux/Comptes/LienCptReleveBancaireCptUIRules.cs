namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Classe utilitaire contenant les méthodes nécessaires aux besoin de l'affichage UI pour la gestion des liens ReleveBancaire-CptBancaire
    /// </summary>
    public static class LienCptReleveBancaireCptUIRules
    {
        /// <summary>
        /// Produces "bank branch number" separated by single spaces, e.g. "30002 00550
        /// 0000157841Z". Each part is inserted as given, without trimming. If any of the three
        /// parts is null, empty or whitespace, the label is the empty string.
        /// </summary>
        public static string DeterminerLibelleIdentifiantCompteBancaire(string codeBanque, string codeGuichet, string numeroCptBancaire)
        {
            string libelleIdCpt = string.Empty;
            
            if (!string.IsNullOrWhiteSpace(codeBanque) && !string.IsNullOrWhiteSpace(codeGuichet) &&
                !string.IsNullOrWhiteSpace(numeroCptBancaire))
            {
                libelleIdCpt = string.Format("{0} {1} {2}", codeBanque, codeGuichet, numeroCptBancaire);
            }

            return libelleIdCpt;
        }
    }
}
