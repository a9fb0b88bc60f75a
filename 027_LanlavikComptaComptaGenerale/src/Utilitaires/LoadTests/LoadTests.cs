namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
    /// <summary>
    /// UIEntity de l'écran de lancement des tests de charge (les choix de classe, de méthode et de paramètres sont portés par les valeurs de vue du module)
    /// </summary>
    public class LoadTests
    {
    }
}
