using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

/// <summary>
/// Une installation à mettre à jour : le dossier racine de l'application et, pour chacune de ses
/// couches (Client, Services), le dossier cible et le paquet à y appliquer.
/// </summary>
internal sealed class InstallDescription
{
	private readonly Dictionary<DirectoryInfo, PackageDescription> _layerPaths = new Dictionary<DirectoryInfo, PackageDescription>();

	private readonly List<string> _errors = new List<string>();

	internal InstallDescription(DirectoryInfo rootDirectory)
	{
		RootDirectory = rootDirectory;
	}

	public DirectoryInfo RootDirectory { get; }

	/// <summary>
	/// Clé : le dossier de la couche ; valeur : le paquet qui la met à jour.
	/// </summary>
	public Dictionary<DirectoryInfo, PackageDescription> LayerPaths => _layerPaths;

	/// <summary>
	/// Les erreurs relevées pendant l'installation de cette application.
	/// </summary>
	public List<string> Errors => _errors;

	public bool HasError => _errors.Count > 0;

	public bool HasBeenTreated { get; set; }

	/// <summary>
	/// Le nom de l'application, lu dans la description de sa première couche.
	/// </summary>
	public string Application => _layerPaths.Values.Select(package => package.LayerDescription.Application).FirstOrDefault();

	public void AddLayerDirectory(DirectoryInfo layerDirectory, PackageDescription packageDescription)
	{
		_layerPaths.Add(layerDirectory, packageDescription);
	}
}
