namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations
{
    /// <summary>
    /// Donnée de l'utilisateur modifiée.
    /// </summary>
    public enum TypeDonneeModifieeUtilisateur
    {
        MotDePasse,
        TelephoneFixe
    }
}
