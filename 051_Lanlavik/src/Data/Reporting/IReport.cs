namespace Lanlavik.Data.Reporting
{
    /// <summary>
    /// Marque un état imprimable.
    /// </summary>
    public interface IReport
    {
    }
}
