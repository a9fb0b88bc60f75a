/*
 * Binds a VisaPeriodeUI to ContexteInformationBase, handing the given instance straight to the
 * base constructor.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    public class ContexteSaisieVisaPeriode : ContexteInformationBase<VisaPeriodeUI>
    {
        public ContexteSaisieVisaPeriode(VisaPeriodeUI visaPeriode)
            : base(visaPeriode)
        {
        }
    }
}
