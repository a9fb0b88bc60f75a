using Lanlavik.ComponentModel;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Defines an application radical provider.
	/// </summary>
	internal class ApplicationRadicalProvider : IApplicationRadicalProvider
	{

		/// <summary>
		/// Gets the application radical.
		/// </summary>
		public virtual string GetApplicationRadical()
		{
			// With no client context the radical is an empty string, not null, so callers that
			// append to it still get a usable value.
			if (ClientContext.Current == null) {
				Trace.WriteLine("ApplicationRadicalProvider.GetApplicationRadical : No client context", Lanlavik.Diagnostics.TraceLevel.Warning);
				return string.Empty;
			}

			// May still be null if the context carries no radical.
			return ClientContext.Current.RadicalApplication;
		}

		/// <summary>
		/// Description of ApplicationRadicalProvider.
		/// </summary>
		public static readonly ObjectDescription<ApplicationRadicalProvider> Description = new ObjectDescription<ApplicationRadicalProvider>(ObjectScope.Context);
	}
}
