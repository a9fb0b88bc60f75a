/*
 * Lists ten kinds of automatic label, implicitly valued 0 to 9 in declaration order;
 * LibelleAutomatique.TypeLibelle holds one as nullable, so null means unset.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Type d'un libellé automatique.
    /// </summary>
    public enum TypeLibelleAuto
    {
        Reconnaissance,
        NumMouvement,
        NumOperation,
        ArticleFacture,
        Complet,
        Decaissement,
        Mouvement,
        PrioriteLibellePrincipal,
        PrioriteLibellesComplementaires,
        ToutLesLibelles
    }
}
