/*
 * Plain holder for one comment string, with no validation or default value.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    public class CommentaireVisuel
    {
        public string Commentaire { get; set; }
    }
}
