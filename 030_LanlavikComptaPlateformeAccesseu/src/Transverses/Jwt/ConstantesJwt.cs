namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Jwt
{
    /// <summary>
    /// Changing a scheme or header name here changes what is sent, so it must match the platform.
    /// </summary>
    public static class ConstantesJwt
    {
        /// <summary>
        /// Récupère la valeur de l'autorisation Bearer pour le token JW</summary>
        public static string AuthorizatonSchemeBearer
        {
            get { return "Bearer"; }
        }

        /// <summary>
        /// Récupère la valeur du header Jwt pour changer mon User Token</summary>
        public static string HeaderJwt
        {
            get { return "Jwt"; }
        }

        /// <summary>
        /// Récupère la durée de vie du token JWT</summary>
        public static double DureeVieToken
        {
            get { return 10; }
        }
    }
}
