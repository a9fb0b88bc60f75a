namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Enumération NiveauContenuIndicateur (valeurs nommées par le code).
    /// </summary>
    public enum NiveauContenuIndicateur
    {
        CommentaireEtInfosLignes,
        Commentaire
    }
}
