/*
 * Holds a string looked up by its app-settings key and then passed through ApplicationResources; a
 * non-null value set through Text is kept until GetFromConfig(true) reads the config again.
 */
using System;
using System.Text;

namespace Lanlavik.Configuration
{
	public class ConfigOverridableString
	{
		private string  _text;
		private readonly string _id=String.Empty;

		public ConfigOverridableString(string id)
		{
			_id=id;
		}

        /// <summary>
        /// Getter/setter à utiliser car propriété nullable gérée.
        /// </summary>
		public string Text
		{
			get {return _text;}
			set {_text=value;}
		}

		public string GetFromConfig()
		{
			// Reads the config only while no value is held yet.
			return GetFromConfig(_text==null);
		}

		public string GetFromConfig(bool reInit)
		{
			if(reInit)
			{
				_text=null;
				if(ConfigurationSettings.ExistAppSettings() && ConfigurationSettings.AppSettings[_id]!=null)
				{
                    _text = ApplicationResources.Instance.GetString(ConfigurationSettings.AppSettings[_id].ToString());
				}
			}
			return _text;
		}
	}
}
