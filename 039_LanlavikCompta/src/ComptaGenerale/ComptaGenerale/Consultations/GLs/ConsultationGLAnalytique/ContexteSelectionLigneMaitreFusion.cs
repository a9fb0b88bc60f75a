/*
 * Wraps the selection parameters in the context that SelectionLigneMaitreFusionForm.ShowModale
 * builds and SelectionLigneMaitreFusionModule.InitialiserContexte reads to fill its list.
 */
using Lanlavik.Compta.Common.Contextes;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    public class ContexteSelectionLigneMaitreFusion : ContexteInformationBase<ParametreSelectionLigneMaitreFusionUI>
    {
        #region Constructeurs

        public ContexteSelectionLigneMaitreFusion(ParametreSelectionLigneMaitreFusionUI parametre)
            : base(parametre)
        {
        }

        #endregion
    }
}
