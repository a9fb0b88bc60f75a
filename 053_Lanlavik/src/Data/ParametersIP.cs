/*
 * Result of ParameterStorageAccessor.GetParameters: the concept's code and value, plus other
 * properties keyed by code.
 */
using System.Collections.Generic;

namespace Lanlavik.Data
{
	public class ParametersIP
	{
		public string ConceptProperty { get; set; }
		public string ConceptValue { get; set; }
		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
