using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Permet de configurer
    /// </summary>
    public class ContexteParamBrancheProgTrv : ContexteInformationBase<ProgTravailDomaine>
    {
        /// <summary>
        /// Programme travail
        /// </summary>
        public ContexteParamBrancheProgTrv(ProgTravailDomaine programme)
            : base(programme)
        {
        }
    }
}
