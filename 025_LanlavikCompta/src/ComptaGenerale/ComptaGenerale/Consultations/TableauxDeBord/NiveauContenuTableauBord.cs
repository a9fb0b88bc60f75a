namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Enumération NiveauContenuTableauBord (valeurs nommées par le code).
    /// </summary>
    public enum NiveauContenuTableauBord
    {
        CommentaireEtInfosIndicateur,
        InfosIndicateurTableaudeBord,
        Commentaire
    }
}
