namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Grille des mouvements de la consultation du grand livre analytique : la grille de consultation des mouvements.
    /// </summary>
    public class ConsultationMvtGrilleGLAnaControl : ConsultationMvtGrilleControl
    {
    }
}
