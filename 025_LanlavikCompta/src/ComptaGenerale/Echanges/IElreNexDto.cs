namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Marque les objets envoyés à ElreNex ; l'adresse de la requête est choisie d'après leur type.
    /// </summary>
    public interface IElreNexDto
    {
    }
}
