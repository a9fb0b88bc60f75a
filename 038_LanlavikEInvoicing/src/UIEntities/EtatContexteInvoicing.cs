/*
 * Lists three states: ACreer, ASupprimer and NonModifie. A default value is ACreer.
 */
namespace Lanlavik.EInvoicing.UIEntities
{
    public enum EtatContexteInvoicing
    {
        ACreer,
        ASupprimer,
        NonModifie,
    }
}
