namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// Class EmptyBody
    /// </summary>
    public class EmptyBody
    {
    }
}
