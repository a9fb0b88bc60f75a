using System.Globalization;
using System.Reflection;

namespace Lanlavik.ExecutionAnalysis
{
  	/// <summary>
  	/// Base for rules; the definition texts come from an embedded XML resource selected by id.
  	/// </summary>
  	public abstract class ExecutionRule : ExecutionRuleDefinition
	{
		#region Constructeur
		/// <summary>
		/// Créer un instance de règle à partir du ressources
		/// </summary>
		/// <param name="id">Deinifition de l'id associé dans la ressources</param>
		/// <param name="resourceName">Chemin du fichier de ressources définissant les différentes règles à utiliser</param>
		/// <param name="resourceAssembly">Assemblage contenant le fichier de ressources définissant les différentes règles à utiliser</param>
		protected ExecutionRule(string id, string resourceName, Assembly resourceAssembly)
			: base(id, resourceName, resourceAssembly)
		{
		}
		#endregion


		/// <summary>
		/// Default check reports None, which the manager never turns into an alert.
		/// </summary>
		public virtual ResultExecutionRule Check()
		{
			return new ResultExecutionRule()
			{
				State = RuleState.None
			};
		}

		#region Methodes Méthodes 
		/// <summary>
		/// Fills the Resolution text from the resource with the check's values, e.g. "{0} calls"
		/// with 7 gives "7 calls".
		/// </summary>
		protected string GetFormattedResolution(params object[] arguments)
		{
			return string.Format(CultureInfo.CurrentCulture, Resolution, arguments);
		}
		#endregion
	}
}
