namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Utilisateur et jeu de données où il se trouve.
    /// </summary>
    public class UserLocation
    {
        public User LocatedUser { get; set; }

        public string DataSetLabel { get; set; }
    }
}
