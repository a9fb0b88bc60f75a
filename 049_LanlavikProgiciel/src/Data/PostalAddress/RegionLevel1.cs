namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Région de premier niveau d'un pays (par exemple une région française).
    /// </summary>
    public class RegionLevel1
    {
    }
}
