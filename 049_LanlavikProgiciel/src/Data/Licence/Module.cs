namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Module acheté d'une licence.
    /// </summary>
    public class Module
    {
        /// <summary>
        /// Code du module.
        /// </summary>
        public string Code { get; internal set; }
    }
}
