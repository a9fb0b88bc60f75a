namespace Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests
{
    /// <summary>
    /// Délégué pour notifier de la progression des tests
    /// </summary>
    public delegate void Notify();
}
