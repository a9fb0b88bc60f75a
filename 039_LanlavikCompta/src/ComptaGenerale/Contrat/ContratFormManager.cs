/*
 * Chooses, from the first movement of an entry, between a contract-creation dialog and a
 * rent-payment dialog. It returns the payment dialog's output in a BusinessResult. The movement
 * number is first checked through the contract service, and a failed check is merged into the
 * result. Otherwise a missing contract leads to creation when creation is allowed, and every other
 * case opens the payment form.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;

    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;

    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
    using Lanlavik.Windows;

    /// <summary>
    /// Gère l'ouverture des formulaires liés à un Contrat.
    /// </summary>
    public static class ContratFormManager
    {

        #region Méthodes statiques

        #region OuvrirRemboursementContrat
        /// <summary>
        /// Affiche une boite de dialogue pour saisie d'un règlement lié à un contrat
        /// </summary>
        /// <param name="infoEcriture">Les informations de l'écriture à régler</param>
        public static Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture> OuvrirRemboursementContrat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture infoEcriture
                , IObjectProvider provider, bool EstAutoriseCreation)
        {
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture> _returnBR = new BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture>();
            Lanlavik.Data.BusinessResult BRVerificationUnicite = new BusinessResult();

            System.Nullable<Guid> idContrat = null;
            // Only the first movement is read. With an empty number no lookup runs, idContrat
            // stays null, and the freshly created BusinessResult is what gets tested next.
            if (!string.IsNullOrEmpty(infoEcriture.ListeInfoAlimentationMouvement[0].Numero))
            {
                idContrat = ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Contrat.IContratService>.Instance.VerifierUniciteNumeroContrat(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId
                        , infoEcriture.ListeInfoAlimentationMouvement[0].Numero, out BRVerificationUnicite);
            }

            if (BRVerificationUnicite.IsSuccess)
            {
                // For example, an unknown number with creation allowed opens creation. An unknown
                // number with creation forbidden, or a number matching a contract, falls to the
                // payment dialog.
                if (!idContrat.HasValue && EstAutoriseCreation)
                {
                    //Recherche du compte contrat à partir du numéro de compte
                    CompteContrat compteContrat = provider.InstanceFor<CompteContratDataProvider>()
                        .GetCompteContratPourCompteComptable(infoEcriture.ListeInfoAlimentationMouvement[0].Compte, out BRVerificationUnicite);

                    // The account lookup has overwritten BRVerificationUnicite through its out
                    // parameter. A null result or a success opens the creation dialog. A failure
                    // returns _returnBR without a value or merged messages.
                    if (BRVerificationUnicite == null || (BRVerificationUnicite != null && BRVerificationUnicite.IsSuccess))
                    {
                        //Cas de création d'un contrat
                        ParametresSaisieContrat parametres = new ParametresSaisieContrat();

                        // Without a matching contract account, CompteContrat stays unset. The
                        // label, amount and number still come from the first movement.
                        if (compteContrat != null)
                            parametres.CompteContrat = compteContrat.Id;
                        parametres.Libelle = infoEcriture.ListeInfoAlimentationMouvement[0].Libelle;
                        parametres.Montant = infoEcriture.ListeInfoAlimentationMouvement[0].Montant;
                        parametres.Numero = infoEcriture.ListeInfoAlimentationMouvement[0].Numero;

                        System.Nullable<Guid> contratCree;
                        Lanlavik.Windows.UIFormProxy<SaisieContratFormProxy>.Instance.ShowModalCreationMonoParametres(parametres, out contratCree);
                    }
                }
                else
                {
                    //Cas de paiement d'un contrat existant
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture infoEcritureRetour = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture();
                    Lanlavik.Windows.DialogResult dialogResult = Lanlavik.Windows.UIFormProxy<PaiementLoyerFormProxy>.Instance.ShowModal(infoEcriture, out infoEcritureRetour);

                    // Only an OK close copies the edited entry into the result. Any other close
                    // returns the result without a Value.
                    if (dialogResult == Lanlavik.Windows.DialogResult.OK)
                    {
                        _returnBR.Value = infoEcritureRetour;
                    }
                }
            }
            else
            {
                // The uniqueness failure is merged so the caller receives its messages, and no
                // dialog is opened.
                _returnBR.Merge(BRVerificationUnicite);
            }
            return _returnBR;
        }
        #endregion
        #endregion
    }
}
