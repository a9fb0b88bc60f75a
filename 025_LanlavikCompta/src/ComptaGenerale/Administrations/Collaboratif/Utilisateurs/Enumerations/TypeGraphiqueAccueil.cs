namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations
{
    /// <summary>
    /// Graphique affiché à l'accueil d'un utilisateur collaboratif ; la préférence est enregistrée et relue
    /// telle quelle, aucune valeur n'étant nommée par le code.
    /// </summary>
    public enum TypeGraphiqueAccueil
    {
    }
}
