namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice
{
    /// <summary>
    /// Permet le paramétrage de la proceédure de déclôture
    /// </summary>
    public partial class ParamContexteDeclotureView : Lanlavik.Windows.Data.EntityViewBase<ParamContexteDecloture>
    {
    }
}
