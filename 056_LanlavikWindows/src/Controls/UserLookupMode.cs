namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'édition du lookup offert à l'utilisateur.
    /// </summary>
    public enum UserLookupMode
    {
        DiscreteEdition
    }
}
