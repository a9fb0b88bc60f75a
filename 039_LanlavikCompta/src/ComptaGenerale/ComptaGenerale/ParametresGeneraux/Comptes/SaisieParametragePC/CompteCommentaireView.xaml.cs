namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public partial class CompteCommentaireView : Lanlavik.Windows.Data.EntityViewBase<CompteCommentaire>
    {
    }
}
