namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs
{
  /// <summary>
  /// Etapes de l'intégration d'un fichier des interfaces PC, avec le libellé affiché dans l'avancement.
  /// </summary>
  public sealed class EtatIntegration
  {
    /// <summary>
    /// Transfert des lignes du fichier.
    /// </summary>
    public static readonly EtatIntegration TransfertLigne = new EtatIntegration("Transfert des lignes");

    private EtatIntegration(string libelle)
    {
      Libelle = libelle;
    }

    /// <summary>
    /// Libellé de l'étape.
    /// </summary>
    public string Libelle { get; private set; }
  }
}
