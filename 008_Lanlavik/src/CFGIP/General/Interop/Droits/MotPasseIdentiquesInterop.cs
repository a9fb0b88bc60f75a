namespace Lanlavik.CFGIP.General.Interop.Droits
{
    /// <summary>
    /// Classe permettant de passer en parametre un mot de passe crypté ou non
    /// et un autre hashé
    /// </summary>
    public class MotPasseIdentiquesInterop
    {
        #region Propriétés
        /// <summary>
        /// Premier mot de passe qui peut être en clair du côté client ou déjà crypté
        /// </summary>
        public string Password1 { get; set; }
        /// <summary>
        /// Deuxième mot de passe hashé.
        /// </summary>
        public string HashPassword2 { get; set; }
        #endregion
    }
}
