/*
 * Prepares the date entry for a pointing: InitialiserContexte adds a new DatePointageUI item, then
 * sets its VAT flag without opening an edit, so it must run before the dialog shows.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieDatePointage;
    using Lanlavik.Windows.Data;

    public class SaisieDatePointageModule : UIItemModule<DatePointageUI, DatePointageUIView>
    {
        public void InitialiserContexte(Boolean estPointageTva)
        {
            this.Manager.Add();

            CurrentItem.SetValueWithoutEdit(DatePointageUIView.EstPointageTVAProperty, estPointageTva);
        }
    }
}
