namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Contexte racine des objets de portée Application : il est son propre contexte applicatif.
    /// </summary>
    public class ApplicationObjectContext : ObjectContext
    {
        public ApplicationObjectContext()
            : base(null)
        {
        }

        internal override ObjectContext ApplicationContext
        {
            get { return this; }
        }
    }
}
