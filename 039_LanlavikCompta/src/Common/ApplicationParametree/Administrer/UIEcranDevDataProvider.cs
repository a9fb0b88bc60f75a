using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using System.IO;
using System.Reflection;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Fournit les structures, entités et méthodes de chargement des écrans de développement.
	/// </summary>
	public class UIEcranDevDataProvider : DictionaryDataProvider<UIEcranDev, Guid, string>
	{
		#region Description

		public static readonly new BusinessDataProviderDescription<UIEcranDevDataProvider> DataProviderDescription = new BusinessDataProviderDescription<UIEcranDevDataProvider>(ObjectScope.Context);


		#endregion

		#region Méthodes

		/// <summary>
		/// Retourne les identifiants des assemblies contenant des écrans de développement.
		/// </summary>
		public BusinessResult<List<string>> ObtenirListeAssemblyAvecEcran()
		{
			BusinessResult<List<string>> br = new BusinessResult<List<string>>();
			// Scans the folder of the running assembly for files named CO.*.UI.dll and keeps only
			// those that define at least one screen. Violations from every assembly are merged,
			// even for assemblies that are left out.
			br.Value = new List<string>(ObtenirAssemblyParMask(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "CO.*.UI.dll").Where(assembly =>
			{
				BusinessResult<List<UIEcranDev>> listeUIEcranDev = ObtenirListeUIEcranDevPourAssembly(assembly);
				br.Merge(listeUIEcranDev);
				return listeUIEcranDev.IsSuccess && listeUIEcranDev.Value.Count > 0;
			}));
			return br;
		}


		/// <summary>
		/// Retourne les écrans de développement définis dans un assembly dont le nom est passé en paramètre.
		/// </summary>
		/// <param name="nomAssembly">Nom de l'assembly</param>
		public BusinessResult<List<UIEcranDev>> ObtenirListeUIEcranDevPourAssembly(string nomAssembly)
		{
			return ObtenirListeElement(nomAssembly);
		}

		/// <summary>
		/// Retourne un écran de développement défini dans un assembly dont le nom est passé en paramètre.
		/// </summary>
		/// <param name="Id">Id de l'écran</param>
		/// <param name="nomAssembly">Nom de l'assembly</param>
		public BusinessResult<UIEcranDev> ObtenirUIEcranDev(Guid Id, string nomAssembly)
		{
			return ObtenirElement(Id, nomAssembly);
		}

		/// <summary>
		/// Construit la requête de recherche des écrans de développement pour un assembly donné.
		/// </summary>
		protected override BusinessResult<List<UIEcranDev>> ObtentionListeElementPourCleDictionnaire(string key)
		{
			BusinessResult<List<UIEcranDev>> br = new BusinessResult<List<UIEcranDev>>();

			// Si appelé avec une key null
			if (!string.IsNullOrWhiteSpace(key))
			{
				// A null or blank key gives a successful empty list instead of an error.
				br.Value = ObtenirListeUIEcranDevEligible(key);
			}

			return br;
		}

		/// <summary>
		/// Retoune la liste des écrans de développement définis dans un AssemblyName donné
		/// </summary>
		/// <param name="assemblyName">Nom d'un assembly</param>
		private static List<UIEcranDev> ObtenirListeUIEcranDevEligible(string assemblyName)
		{
			// The name is resolved against the folder of the running assembly, which is the folder
			// that was scanned.
			string chemin = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), assemblyName);
			if (!chemin.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
			{
				chemin += ".dll";
			}

			List<UIEcranDev> listeFormEligible = new List<UIEcranDev>();
			if (File.Exists(chemin))
			{
				// LoadFrom keeps the assembly loaded in the application domain for the life of the
				// process.
				System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(chemin);

				if (assembly != null)
				{
					Type uiFormArbreType = typeof(UIFormArbreProcessAttribute);
					// GetTypes throws ReflectionTypeLoadException if any type in the assembly
					// cannot be loaded.
					foreach (Type type in assembly.GetTypes())
					{
						// Only types that carry the attribute directly count as screens; inherited
						// attributes are ignored.
						UIFormArbreProcessAttribute uiFormArbre = type.GetCustomAttribute(uiFormArbreType, false) as UIFormArbreProcessAttribute;
						if (uiFormArbre != null)
						{
							listeFormEligible.Add(new UIEcranDev()
							{
								Id = uiFormArbre.Id,
								Titre = ApplicationResources.Instance.GetString(uiFormArbre.RessourceId),
								Code = uiFormArbre.CodeEcran,
								ProcessusId = uiFormArbre.ProcessusId,
								Assembly = assemblyName,
								NomForm = type.FullName
							});
						}
					}
				}
			}
			return listeFormEligible;
		}

		protected override Guid EntityToKey(UIEcranDev entity)
		{
			if (entity == null)
			{

				throw (new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null"));
			}
			return entity.Id;
		}

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Retourne le nom des fichier correspondant au mask passé en paramètre dans le répertoire passé en parametre.
		/// </summary>
		/// <param name="mask">Peut contenir '*' pour simuler des caractères génériques. Exemple : "CO.*.UI.dll"</param>
		private static List<String> ObtenirAssemblyParMask(string pathDirectory, string mask)
		{
			List<string> listeNomAssembly = new List<string>();

			if (Directory.Exists(pathDirectory))
			{
				// Names are returned without the extension, for example "CO.Vente.UI.dll" becomes
				// "CO.Vente.UI"; the .dll is added back when the file is loaded.
				listeNomAssembly.AddRange(Directory.GetFiles(pathDirectory, mask).Select(s => Path.GetFileNameWithoutExtension(s)));
			}

			return listeNomAssembly;
		}

		#endregion
	}
}
