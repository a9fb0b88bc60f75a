/*
 * Settings section holding the last path used, read and written through the named setting and
 * stored by UserComputerApplicationProvider.
 */
using System;
using Lanlavik.Configuration;
using System.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
	/// <summary>
	/// Classe contenant la liste des parametres du process
	/// </summary>
    [SettingsGroupName(
      "Default")]
	public class ParametresGED : ParameterSectionBase
	{
		/// <summary>
		/// ThreadStatic gives each thread its own instance, created lazily on that thread's first
		/// read of Default.
		/// </summary>
		[ThreadStatic]
		private static ParametresGED defaultInstance;
		private ParameterPropertyInfo _dernierCheminUtiliseProperty;


		/// <summary>
		/// Stocke les parametres
		/// </summary>
		public static ParametresGED Default
		{
			get
			{
				if ((object)defaultInstance == null)
				{
					// SettingsBase.Synchronized wraps the new instance so access to its values is
					// synchronized.
					defaultInstance = ((ParametresGED)(System.Configuration.SettingsBase.Synchronized(new ParametresGED())));
				}

				return (defaultInstance);
			}
		}


		[SettingValue]
		[System.Configuration.SettingsProvider(typeof(UserComputerApplicationProvider))]
		public string DernierCheminUtilise
		{
			get { return ((string)(this["DernierCheminUtilise"])); }
			set { this["DernierCheminUtilise"] = value; }
		}


		/// <summary>
		/// Wrapper around the setting's property description, created on first read and then
		/// cached.
		/// </summary>
		public ParameterPropertyInfo DernierCheminUtiliseProperty
		{
			get
			{
				if (_dernierCheminUtiliseProperty == null)
				{
					_dernierCheminUtiliseProperty = new ParameterPropertyInfo(Properties["DernierCheminUtilise"]);
				}
				return _dernierCheminUtiliseProperty;
			}
		}
	}
}
