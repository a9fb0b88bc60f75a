/*
 * Sets up how the view fills its account and journal data. The static constructor hooks a handler
 * to the instance property's Initialized event and applies the shared amount settings to Credit
 * and Debit. On any trigger other than SetValues, the handler loads the Compte from DossierId,
 * ExerciceId and CompteId, derives LibelleCompte from it, and loads the Journal only after that
 * succeeds.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	public partial class MouvementTVAControleView
	{
		/// <summary>
		/// Runs once for the type, so the handler is attached a single time and serves every view
		/// instance.
		/// </summary>
		static MouvementTVAControleView()
		{
            MouvementTVAControleViewInstance.Initialized += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<MouvementTVAControle, MouvementTVAControleView>>(MouvementTVAControleViewInstance_Initialized);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(CreditProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(DebitProperty);
        }

        private static void MouvementTVAControleViewInstance_Initialized(object sender,
            Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs
                <MouvementTVAControle, MouvementTVAControleView> e)
        {
            // When the trigger is SetValues, nothing is reloaded, so Compte, Journal and
            // LibelleCompte keep whatever values they already had.
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            BusinessResult<Compte> resultCompte = e.EntityView.CompteDataProvider.ChargerCompteParId(
                e.EntityView.DossierId, e.EntityView.ExerciceId, e.EntityView.CompteId);
            if (e.EntityView.CheckBusinessResult(resultCompte))
            {
                e.EntityView.Compte = resultCompte.Value;
                // Falls back to an empty string when the loaded compte or its CompteInfosBase is
                // null, so LibelleCompte is never null after a successful load.
                e.EntityView.LibelleCompte = resultCompte.Value != null && resultCompte.Value.CompteInfosBase != null ? resultCompte.Value.CompteInfosBase.Compte : "";

                // The journal lookup sits inside the compte check, so a failed compte load leaves
                // Journal unchanged as well.
                BusinessResult<Journal> resultJournal = e.EntityView.JournalDataProvider.ChargerJournal(e.EntityView.DossierId, e.EntityView.ExerciceId, e.EntityView.JournalId);
                if (e.EntityView.CheckBusinessResult(resultJournal))
                {
                    e.EntityView.Journal = resultJournal.Value;
                }

            }
        }
	}
}
