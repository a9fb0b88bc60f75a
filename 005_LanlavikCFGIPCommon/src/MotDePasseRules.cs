namespace Lanlavik.CFGIP.Common
{
    public static class MotDePasseRules
    {
        /// <summary>
        /// Vérifie que le mot de passe est fort
        /// </summary>
        /// <param name="motDePasse">le mot de passe à vérifier</param>
        public static bool EstMotPasseFort(string motDePasse)
        {
            //Vérifie que c'est chaine n'est pas vide ou null et que la longueur respecte la longueur minimum
            if (string.IsNullOrEmpty(motDePasse) || motDePasse.Length < 5)
            {
                return false;
            }

            return true;
        }
    }
}
