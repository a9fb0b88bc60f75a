// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Domain), an outside
// library that no package registry serves: the text of an error.
namespace Lanlavik.Compta.Framework.Domain.ObjectValues
{
    /// <summary>
    /// Texte d'un message d'erreur.
    /// </summary>
    public class TaskMessage
    {
        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
