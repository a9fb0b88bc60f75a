/*
 * Loads execution-rule definitions from XML resources embedded in an assembly and keeps them in
 * static state keyed by rule id. Get normalizes the resource name, parses a resource only if it is
 * not already listed, then looks the id up in the shared cache. ReadResource turns each Rules/Rule
 * element into a new instance.
 */
#region Includes

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

#endregion

namespace Lanlavik.ExecutionAnalysis
{
	public sealed class ExecutionRuleDefinitionResourceReader
	{
		#region Variables Internes
		internal string Id;
		internal string Name;
		internal string Description;
		internal Uri Url;
		internal string Resolution;
		internal string Severity;
		internal string TypeName;
		#endregion

		#region Variables statiques
		/// <summary>
		/// Names of resources already parsed; Get skips reading these.
		/// </summary>
		private static List<string> _ressources = new List<string>();
		private static Dictionary<string, ExecutionRuleDefinitionResourceReader> _rulesCache = new Dictionary<string, ExecutionRuleDefinitionResourceReader>();
		#endregion

		#region Constructeur
		private ExecutionRuleDefinitionResourceReader()
		{
		}
		#endregion


		#region Gestion du cache

		#region Get
		internal static ExecutionRuleDefinitionResourceReader Get(string id, string resourceName, Assembly resourceAssembly)
		{
			// Adds ".xml" when it is missing, ignoring case, so "Rules" becomes "Rules.xml" and
			// maps to the same entry.
			if (!resourceName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
			{
				resourceName += ".xml";
			}
			if (!_ressources.Contains(resourceName))
			{
				ReadResource(resourceName, resourceAssembly);
			}
			ExecutionRuleDefinitionResourceReader ruleDef;
			// An unknown id leaves ruleDef null, so null is returned instead of an exception.
			_rulesCache.TryGetValue(id, out ruleDef);
			return ruleDef;
		}
		#endregion

		#region ReadResource
		private static void ReadResource(string resourceName, Assembly resourceAssembly)
		{
			ExecutionRuleDefinitionResourceReader ruleDef;
			Stream resource = resourceAssembly.GetManifestResourceStream(resourceName);

			if (resource == null)
			{
				throw new Exception("Execution Analysis : impossible de trouver le fichier de ressources " + resourceName + ".");
			}
			XmlDocument data = new XmlDocument();

			using (StreamReader reader = new StreamReader(resource))
			{
				data.LoadXml(reader.ReadToEnd());
			}
			foreach (XmlNode p_node in data.SelectNodes("Rules/Rule"))
			{
				ruleDef = new ExecutionRuleDefinitionResourceReader();
				XmlAttribute attrib = p_node.Attributes["Id"];
				if (attrib != null)
				{
					ruleDef.Id = attrib.Value;
				}

				attrib = p_node.Attributes["TypeName"];
				if (attrib != null)
				{
					ruleDef.TypeName = attrib.Value;
				}

				// Each child element must exist, or SelectSingleNode returns null and this throws;
				// Url must hold an absolute URI for new Uri to succeed.
				ruleDef.Name = p_node.SelectSingleNode("Name").InnerText;
				ruleDef.Description = p_node.SelectSingleNode("Description").InnerText;
				ruleDef.Url = new Uri(p_node.SelectSingleNode("Url").InnerText);
				ruleDef.Resolution = p_node.SelectSingleNode("Resolution").InnerText;
				ruleDef.Severity = p_node.SelectSingleNode("Severity").InnerText;

				// Add throws on a duplicate Id, and on a rule with no Id attribute because its key
				// is null.
				_rulesCache.Add(ruleDef.Id, ruleDef);
			}
			// Recorded only after every rule is added, so a failure leaves the resource unmarked.
			_ressources.Add(resourceName);
		}
		#endregion
		#endregion
	}
}
