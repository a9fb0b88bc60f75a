namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Règles concernant les filtres de compte
    /// </summary>
    public static class FiltreCompteRules
    {
        /// <summary>
        /// Vérifie que le filtre compte est valide, c'est à dire: que ses identifiants de dossier
        /// et d'exercice sont renseignés.
        /// </summary>
        /// <param name="filtreCompte">Filtre Compte</param>
        /// <returns>Vrai si filtre compte valide, faux sinon</returns>
        public static bool EstFiltreCompteValide(FiltreCompte filtreCompte)
        {
            // A null filter is treated as invalid instead of throwing, so callers can pass an
            // unchecked value and get false.
            if (filtreCompte is null)
            {
                return false;
            }
            // Both identifiers must be set; a filter naming only a client file or only a financial
            // year is rejected.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(filtreCompte.DossierId) || Lanlavik.GuidHelper.IsNullOrEmpty(filtreCompte.ExerciceId))
            {
                return false;
            }
            return true;
        }
    }
}
