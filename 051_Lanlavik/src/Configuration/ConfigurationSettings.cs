/*
 * Loads the key/value pairs of every appSettings element in the .config file named after
 * ExecutablePath, once per process, and caches them in a static Hashtable.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Classe utilitaire pour la gestion des settings de l'application
	/// </summary>
	public class ConfigurationSettings
	{
        /// <summary>
        /// Path of the executable whose .config file holds the settings
        /// </summary>
		public static string ExecutablePath
		{
			get {return _executablePath;}
			set {_executablePath=value;}
		}

		/// <summary>
		/// Récupération et chargement des appSettings
		/// </summary>
		public static Hashtable AppSettings
		{
			get
			{
				// The table is built on first access and then kept, so changing ExecutablePath
				// afterwards does not reload it.
				if ( _appSettings==null )
				{
					Hashtable settings=new Hashtable(5);
					String exePath=ExecutablePath;
					String configFilename=exePath+".config";

					XmlDocument doc=new XmlDocument();
					// No external resources are resolved while the file is loaded.
					doc.XmlResolver=null;
					FileStream fs=new FileStream( configFilename, FileMode.Open, FileAccess.Read);
					XmlTextReader reader=new XmlTextReader(fs);
					reader.XmlResolver=null;
					doc.Load( reader );
					fs.Close();

					XmlNodeList ListSections=doc.GetElementsByTagName( SECTION_TAG );
					foreach ( XmlNode Section in ListSections )
					{
						foreach ( XmlNode o in Section.ChildNodes )
						{
							if ( o is XmlElement )
							{
								XmlAttributeCollection Attributes=o.Attributes;
								// A key repeated anywhere in the file makes Hashtable.Add throw
								// ArgumentException, and an element without a key or value
								// attribute throws NullReferenceException.
								settings.Add( Attributes["key"].Value, Attributes["value"].Value );
							}
						}
					}
					_appSettings=settings;
				}
				return _appSettings;
			}
		}

		public static bool ExistAppSettings()
		{
			// Returns true once settings are cached or when the file exists, so callers can test
			// before reading AppSettings, whose FileStream throws if the file is missing.
			return _appSettings!=null || File.Exists(_executablePath + ".config");
		}

		#region Privates
		
		private ConfigurationSettings()
		{
		}

		private static string _executablePath;
		private static Hashtable _appSettings;
		private const String SECTION_TAG="appSettings";

		#endregion
	}
}
