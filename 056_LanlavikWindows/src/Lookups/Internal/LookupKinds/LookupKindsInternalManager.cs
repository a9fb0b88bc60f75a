/*
 * Keeps the registry of lookup kinds. Kinds are added one at a time or by merging a XAML resource
 * dictionary loaded from an assembly through a pack URI, are found by id with a cache, and are
 * listed either from the dictionaries or by AllKindsLoading handlers. InitializerLookupAttribute
 * triggers the dictionary registration for its assembly. LookupKindConverter turns "id" or
 * "id=...;assembly=..." strings into kinds and falls back to a FakeLookupKind when no kind has
 * that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

	using System.Windows;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Controls;
namespace Lanlavik.Windows.Lookups.Internal.LookupKinds
{
	public class AllKindsLoadingEventArgs : EventArgs
	{
		/// <summary>
		/// Filled by AllKindsLoading handlers; AllKinds returns this list as is.
		/// </summary>
		private readonly List<LookupKindBase> _kinds = new List<LookupKindBase>();
		public List<LookupKindBase> Kinds
		{
			get
			{
				return _kinds;
			}
		}
	}
	public static class LookupKindsManagerInternal
	{
		/// <summary>
		/// When any handler is attached, AllKinds uses its list instead of reading the
		/// dictionaries.
		/// </summary>
		internal static event EventHandler<AllKindsLoadingEventArgs> AllKindsLoading;
		private static readonly ResourceDictionary _kinds;
		private static readonly Dictionary<string, LookupKindBase> _loadedKinds;
		static LookupKindsManagerInternal()
		{
			_kinds = new ResourceDictionary();
			_loadedKinds = new Dictionary<string, LookupKindBase>();
		}
		internal static LookupKindBase GetKind(string id)
		{
			// In design mode the runtime initializers run first, so that attribute-driven
			// registrations exist before the lookup.
			if (DesignModeHelper.IsInDesignMode)
			{
				Lanlavik.Runtime.InitializerManager.Initialize();
			}
			// Only kinds that were found are cached, so an id that misses is looked up again after
			// later registrations.
			if (_loadedKinds.ContainsKey(id))
			{
				return _loadedKinds[id];
			}

			// The ResourceDictionary indexer also searches merged dictionaries and yields null for
			// an unknown key.
			LookupKindBase kind = _kinds[id] as LookupKindBase;
			if (kind != null)
			{
				_loadedKinds.Add(id, kind);
			}

			return kind;
		}

		internal static void Register(LookupKindBase kind)
		{
			if (_kinds.Contains(kind.Id))
			{
				throw new ArgumentException("This lookup kind identifier is already registered !", kind.Id);
			}

			_kinds.Add(kind.Id, kind);
		}

		/// <summary>
		/// Register all the Lookups kinds based on Resources in a module (ressourcePath).
		/// </summary>
		/// <param name="ressourcePath">Relative path uri in a module.</param>
		internal static void Register(Assembly assembly, string ressourcePath)
		{
			try
			{
				ResourceDictionary dictionaryFile = new ResourceDictionary();
				// Chargement d'un dictionaryfile de manière statique
				dictionaryFile.Source = new Uri(string.Format(CultureInfo.CurrentCulture, "pack://application:,,,/{0};component/{1}", assembly.FullName, ressourcePath));

				_kinds.MergedDictionaries.Add(dictionaryFile);
			}
			catch (System.IO.FileNotFoundException)
			{
				// A missing resource file is rethrown as NotImplementedException naming the path.
				throw new NotImplementedException(string.Format(CultureInfo.CurrentCulture, @"Erreur : fichier " + ressourcePath + " introuvable, veuillez vérifier que l'attribut InitializerLookup est bien cohérent avec les fichiers inclus dans votre application", ressourcePath));
			}
			catch (UriFormatException)
			{
			}
			FakeLookupKind.UpdateAll();
		}

		/// <summary>
		/// Depth-first: a dictionary's own entries come before those of its merged dictionaries,
		/// and a kind found in several dictionaries is listed once for each.
		/// </summary>
		private static void ReadKinds(List<LookupKindBase> results, ResourceDictionary dictionary)
		{
			foreach (object key in dictionary.Keys)
			{
				LookupKindBase o = dictionary[key] as LookupKindBase;
				if (o != null)
				{
					results.Add(o);
				}
			}

			foreach (ResourceDictionary subDictionary in dictionary.MergedDictionaries)
			{
				ReadKinds(results, subDictionary);
			}

		}
		public static List<LookupKindBase> AllKinds
		{
			get
			{
				if (AllKindsLoading != null)
				{
					AllKindsLoadingEventArgs args = new AllKindsLoadingEventArgs();
					AllKindsLoading(null, args);
					return args.Kinds;
				}
				else
				{
					List<LookupKindBase> results = new List<LookupKindBase>();
					ReadKinds(results, _kinds);
					return results;
				}
			}
		}
	}
	public sealed class InitializerLookupAttribute : Lanlavik.Runtime.InitializerAttribute
	{
		private readonly string _ressourcePath;

		public string RessourcePath
		{
			get { return _ressourcePath; }
		}

		public InitializerLookupAttribute(string ressourcePath)
		{
			_ressourcePath = ressourcePath;
		}

		public override void Initialize(Assembly assembly)
		{
			LookupKindsManagerInternal.Register(assembly, _ressourcePath);
		}
	}

	public class LookupKindConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			return sourceType == typeof(string);
		}
		/// <summary>
		/// The greedy groups backtrack to the last ";assembly=", so "id=Client;assembly=Crm" gives
		/// id "Client" and assembly "Crm".
		/// </summary>
		private static System.Text.RegularExpressions.Regex parserLookupKindUri = new System.Text.RegularExpressions.Regex(@"id=([^""\r\n]*);assembly=([^""\r\n]*)");
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Only a value with exactly two ';'-separated parts uses the pattern; a two-part value
			// that does not match gives an empty id and an empty assembly.
			string[] valeurs = value.ToString().Split(';');
			LookupKindBase result = null;
			string id = string.Empty;
			if (valeurs.Length == 2)
			{
				System.Text.RegularExpressions.Match match = parserLookupKindUri.Match(value.ToString());
				id = match.Groups[1].ToString();
				string assembly = match.Groups[2].ToString();
				result = LookupKindsManagerInternal.GetKind(id);
				if (result == null)
				{
					// An unknown id becomes a placeholder that keeps id and assembly, so ConvertTo
					// writes the same string back.
					result = new FakeLookupKind() { Id = id, AssemblyName = assembly };
				}
			}
			else
			{
				id = value.ToString();
				result = LookupKindsManagerInternal.GetKind(id);
				if (result == null)
				{
					result = new FakeLookupKind() { Id = id };
				}
			}

			return result;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			if (value == null)
			{
				return null;
			}
			// destinationType is not checked; a value that is not a LookupKindBase throws
			// InvalidCastException.
			LookupKindBase kind = (LookupKindBase)value;
			if (string.IsNullOrEmpty(kind.AssemblyName))
			{
				return kind.Id;
			}
			// For example, Id "Client" with AssemblyName "Crm" gives "id=Client;assembly=Crm".
			return "id=" + kind.Id + ";assembly=" + kind.AssemblyName;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<LookupKindBase> results = LookupKindsManagerInternal.AllKinds;
			StandardValuesCollection col = new StandardValuesCollection(results);
			return col;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
