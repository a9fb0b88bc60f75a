/*
 * Fixes the generic lookup control's types to Compte, CompteView and CompteEtalon so account
 * lookups share one base.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

    public abstract class CompteLookupUIControlBase : EtalonLookupUIControl<Compte, CompteView, CompteEtalon>
    {
    }

}
