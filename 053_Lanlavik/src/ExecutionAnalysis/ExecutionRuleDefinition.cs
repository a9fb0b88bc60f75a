using System;
using System.Reflection;

namespace Lanlavik.ExecutionAnalysis
{
	/// <summary>
	/// Une définition d'une règle d'exécution
	/// </summary>
	public class ExecutionRuleDefinition
	{
		/// <summary>
		/// Shared cached entry; null when the id is absent from the resource, and then every
		/// property getter below throws.
		/// </summary>
		readonly ExecutionRuleDefinitionResourceReader  _resource;
		#region Propriétés
		/// <summary>
		/// Identifiant de la régle d'execution. Il doit être unique au sein des assemblages chargés afin de pouvoir être identifié individuellement
		/// </summary>
		public string Id
		{
			get { return _resource.Id; }
		}
		/// <summary>
		/// Nom de la régle d'execution
		/// </summary>
		public string Name 
		{
			get { return _resource.Name ; }
		}
		/// <summary>
		/// Description de la régle d'execution
		/// </summary>
		public string Description 
		{
			get { return _resource.Description ; }
		}
		/// <summary>
		/// Uri de la régle d'execution. Il est possible de la laisser vide.
		/// </summary>
		public Uri Url 
		{
			get { return _resource.Url; }
		}
		/// <summary>
		/// Définition du moyen de résoudre la règle. Utiliser la propriété pour formatter le resultat en mettant les paramètres qui sont sortis de la méthode check
		/// </summary>
		public string Resolution 
		{
			get { return _resource.Resolution; }
		}
		/// <summary>
		/// Sévérité de la règle
		/// </summary>
		public string Severity 
		{
			get { return _resource.Severity; }
		}
		/// <summary>
		/// Type de la régle - Information en attente de futur implémentation.
		/// </summary>
		public string TypeName 
		{
			get { return _resource.TypeName; }
		}
		#endregion

		/// <param name="id">Identifiant de la régle d'execution</param>
		/// <param name="resourceName">Nom de la ressource Ex: "Lanlavik.ExecutionAnalysis.ExecutionAnalysisRules"</param>
		/// <param name="resourceAssembly">Représentation d'une ressource compilé qui provient de typeof(Classe specifique).Assembly. Ex: typeof(SurveilleAppelsServiceExecutionRule).Assembly</param>
		protected ExecutionRuleDefinition(string id, string resourceName, Assembly resourceAssembly)
		{
			// Loads and caches the whole resource file on first use, then picks this rule's entry.
			_resource = ExecutionRuleDefinitionResourceReader.Get(id, resourceName, resourceAssembly);
	 	}
	}
}
