using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs
{
  /// <summary>
  /// Intégrateur pour fichier CSV
  /// </summary>
  public abstract class IntegrateurFichierFormatCSVInterfacesPC : DataTransferIntegratorFileBase<FournisseurSupportFichierDonneesInterfacesPC, DefinitionInterfacesPC, NotificationEchange>
  {
    /// <summary>Permet de définir la liste de lignes CSV à intégrer</summary>
    /// <param name="container">conteneur de données d'intégration</param>
    /// <returns>Liste des lignes CSV à intégrer</returns>
    public abstract IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container);
    /// <summary>
    /// constructeur de l'intégrateur
    /// </summary>
    /// <param name="destination">doit contenir le repertoire temporaire où mettre les fichiers d'échange. Ce fournisseur donne le chemin des fichiers en sortie</param>
    /// <param name="definition">Définition de l'interface utilisée</param>
    protected IntegrateurFichierFormatCSVInterfacesPC(FournisseurSupportFichierDonneesInterfacesPC destination, DefinitionInterfacesPC definition) : base(destination, definition)
    {
    }
    #region Methods

    /// <summary>
    /// Integration du container dans le support spécifique
    /// </summary>
    /// <param name="container">container a integrer</param>
    public override void Integrate(IDataTransferContainer container)
    {
      // Encoding.Default depends on the platform and runtime, so the bytes written can differ
      // between hosts.
      Encoding encodage = Encoding.Default;
      // Lines are appended, never overwritten, so an existing file keeps its content and a second
      // run adds headers again. The file is CstInterfacesPC.FICHIERCSV inside WorkDirectory.
      File.AppendAllLines(Path.Combine(Destination.WorkDirectory.FullName, CstInterfacesPC.FICHIERCSV), DonnerListeLigneAIntegrer(container), encodage);
    }

    #endregion
  }
}
