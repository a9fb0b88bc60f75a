using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Contexte d'information du GL.
    /// </summary>
    public class ContexteInformationGL : ContexteInformationBase<ContexteConsultationGL>
    {
        /// <summary>
        /// Contexte d'information du GL.
        /// </summary>
        /// <param name="param">Contexte de la consultation du GL.</param>
        public ContexteInformationGL( ContexteConsultationGL param ) : base( param )
        {
        }
    }
}
