/*
 * Item module pairing one CommentaireVisuel with its CommentaireVisuelView; it adds nothing to its
 * base.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres.Commentaire;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
    public class CommentaireModule : UIItemModule<CommentaireVisuel, CommentaireVisuelView>
{
    }
}
