/*
 * Holds a single static description for IEnvoiMailModule and lets callers apply it to other object
 * descriptions.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	public static class EnvoiMailModuleDescriptionHelper
	{
		public static readonly RefObjectDescription<IEnvoiMailModule> EnvoiMailManagerHelperDescription = new RefObjectDescription<IEnvoiMailModule>();

		/// <summary>
		/// Each call passes the same static instance to TranslateFor with the given description.
		/// </summary>
		public static void RegisterParametrageEnvoiMailDataProviderHelper(IObjectDescription description) => EnvoiMailManagerHelperDescription.TranslateFor(description);
	}
}
