// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Domain), an outside
// library that no package registry serves: one error of a call.
namespace Lanlavik.Compta.Framework.Domain.ObjectValues
{
    /// <summary>
    /// Erreur rapportée par un appel d'API web.
    /// </summary>
    public class TaskError
    {
        public string Code { get; set; }

        public TaskMessage Message { get; set; }
    }
}
