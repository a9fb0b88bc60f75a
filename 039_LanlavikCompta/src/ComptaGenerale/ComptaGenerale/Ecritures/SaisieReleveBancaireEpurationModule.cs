/*
 * Drives the bank statement purge screen. InitialiserContexte creates a new item through
 * Manager.Add and copies in the account, exercise and dates of the given item. It then loads the
 * account to build the displayed labels and to fill CompteNumero, which the save step reuses in
 * its confirmation messages. When the manager saves, Manager_SaveExecuted turns the chosen purge
 * mode into an operation filter and asks the user to confirm. It then calls the bank statement
 * service and reports the outcome through e.Success. A validation handler, registered in the
 * constructor, requires DateAnterieure whenever that mode is selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpuration;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    /// <summary>
    /// Module d'épuration.
    /// </summary>
    public class SaisieReleveBancaireEpurationModule : UIItemModule<EpurationReleveBancaireUI, EpurationReleveBancaireUIView> {
        /// <summary>
        /// Numéro du compte.
        /// </summary>
        public string CompteNumero { get; set; }

        /// <summary>
        /// Confirmation que le statut rapproché a bien été traité.
        /// </summary>
        public bool ConfirmStatus { get; set; }

        /// <summary>
        /// Libellé du compte.
        /// </summary>
        public string LibelleCompte {
            get { return GetValue(LibelleCompteProperty); }
            set { SetValue(LibelleCompteProperty, value); }
        }

        /// <summary>
        /// Backing view property for LibelleCompte; the string passed in is the property name that
        /// the getter and setter go through.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireEpurationModule, string> LibelleCompteProperty
            = new ViewValueProperty<SaisieReleveBancaireEpurationModule, string>("LibelleCompte");

        /// <summary>
        /// Libellé pour l'onglet.
        /// </summary>
        public string LibelleOperationsEntreDates {
            get { return GetValue(LibelleOperationsEntreDatesProperty); }
            set { SetValue(LibelleOperationsEntreDatesProperty, value); }
        }
        public static readonly ViewValueProperty<SaisieReleveBancaireEpurationModule, string> LibelleOperationsEntreDatesProperty
            = new ViewValueProperty<SaisieReleveBancaireEpurationModule, string>("LibelleOperationsEntreDates");

        /// <summary>
        /// Libellé pour l'onglet.
        /// </summary>
        public string LibelleOperationsTotale {
            get { return GetValue(LibelleOperationsTotaleProperty); }
            set { SetValue(LibelleOperationsTotaleProperty, value); }
        }
        public static readonly ViewValueProperty<SaisieReleveBancaireEpurationModule, string> LibelleOperationsTotaleProperty
            = new ViewValueProperty<SaisieReleveBancaireEpurationModule, string>("LibelleOperationsTotale");


        /// <summary>
        /// Constructeur module
        /// </summary>
        public SaisieReleveBancaireEpurationModule() {
            // The handler is attached to a static, shared view instance rather than to this
            // module's item. It reads only e.EntityView, so it checks whichever entity is being
            // validated through that instance.
            EpurationReleveBancaireUIView.EpurationReleveBancaireUIViewInstance.Validating += EpurationReleveBancaireUIViewInstance_Validating;
            // Purging happens inside the manager's save, not in a separate command, so the success
            // flag set there decides whether the save counts as done.
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
        }

        /// <summary>
        /// Initialiser le contexte.
        /// </summary>
        public void InitialiserContexte(EpurationReleveBancaireUI p) {
            // Manager.Add must come first because it creates the CurrentItem that the following
            // lines fill. When p is null, the item keeps its defaults and no label is set.
            Manager.Add();
            if (p != null) {
                CurrentItem.CompteId = p.CompteId;
                CurrentItem.ExerciceID = p.ExerciceID;
                CurrentItem.DateDebut = p.DateDebut;
                CurrentItem.DateFin = p.DateFin;
                // Cleared so that DateAnterieure mode always needs a date entered by the user,
                // which the Validating handler enforces.
                CurrentItem.DateAnterieure = null;
                var strCompte = string.Empty;
                // Collects the account-loading outcome. When CompteId is null or empty it stays
                // untouched, so the check at the end has nothing to report.
                var resultatCompte = new BusinessResult();
                if (!GuidHelper.IsNullOrEmpty(CurrentItem.CompteId))
                {
                    var resultat = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, CurrentItem.ExerciceID, CurrentItem.CompteId);
                    resultatCompte.Merge(resultat);
                    // The label and number are set only when the service succeeds and returns both
                    // parts of the account. Otherwise strCompte stays empty and CompteNumero keeps
                    // its previous value.
                    if (resultat.IsSuccess  &&  resultat.Value != null && resultat.Value.CompteInfosExercice != null && resultat.Value.CompteInfosBase != null)
                    {
                        // For example, Compte "512000" with exercise Libelle "Banque" gives
                        // "512000 - Banque".
                        strCompte = resultat.Value.CompteInfosBase.Compte + " - " + resultat.Value.CompteInfosExercice.Libelle;
                        CompteNumero = resultat.Value.CompteInfosBase.Compte;
                    }

                }
                LibelleCompte = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.Compte", strCompte);
                // Both DateDebut and DateFin must have values here, since calling .Value on an
                // empty nullable throws InvalidOperationException.
                LibelleOperationsEntreDates = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.LibelleOperationsEntreDates", CurrentItem.DateDebut.Value.ToShortDateString(), CurrentItem.DateFin.Value.ToShortDateString());
                LibelleOperationsTotale = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.LibelleOperationsTotale", CurrentItem.DateDebut.Value.ToShortDateString(), CurrentItem.DateFin.Value.ToShortDateString());

                // Called after the labels are set, so the screen still shows them when loading the
                // account reported an error.
                CheckBusinessResult(resultatCompte);
            }
        }

        /// <summary>
        /// On a demandé la validation des opérations de l'onglet.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e) {
            // The defaults select non-purged operations on the account, with no date bounds, every
            // label and the full content level. Each mode below only narrows this filter.
            var filtre = new OperationReleveBancaireFiltre();
            filtre.CompteId = CurrentItem.CompteId;
            filtre.OperationVisible = TypeVisibiliteOperationBancaire.NonEpurees;
            filtre.DateDebut = null;
            filtre.DateFin = null;
            filtre.UniquementLibelleVide = false;
            filtre.NiveauContenuOperationReleveBancaire = ReleveBancaireRules.NiveauContenuOperationReleveBancaireComplet();
            var operationsClotureDefinitive = false;
            var confirmation = string.Empty;
            // A mode matching no case leaves the confirmation text empty and the filter at its
            // defaults.
            switch (CurrentItem.ModeEpuration)
            {
                // This mode switches the filter to already-purged operations, limited to the
                // item's date range.
                case ModeEpurationReleveBancaire.ValideesEntreDates:
                    confirmation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.ConfirmOperationsEntreDates", CompteNumero, CurrentItem.DateDebut.Value.ToShortDateString(), CurrentItem.DateFin.Value.ToShortDateString());
                    filtre.OperationVisible = TypeVisibiliteOperationBancaire.Epurees;
                    filtre.DateDebut = CurrentItem.DateDebut;
                    filtre.DateFin = CurrentItem.DateFin;
                    break;
                case ModeEpurationReleveBancaire.TotaleEntreDates:
                    confirmation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.ConfirmOperationsTotale", CompteNumero, CurrentItem.DateDebut.Value.ToShortDateString(), CurrentItem.DateFin.Value.ToShortDateString());
                    filtre.DateDebut = CurrentItem.DateDebut;
                    filtre.DateFin = CurrentItem.DateFin;
                    break;
                // No date bounds are set in this mode. Instead, the flag passed to the service is
                // raised.
                case ModeEpurationReleveBancaire.ExercicesClos:
                    confirmation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.ConfirmOperationsExoClos", CompteNumero);
                    operationsClotureDefinitive = true;
                    break;
                case ModeEpurationReleveBancaire.DateAnterieure:
                    // DateAnterieure.Value is read here before any HasValue check. A value is
                    // expected because the Validating handler rejects this mode without a date.
                    confirmation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.ConfirmOperationsDateAnterieure", CompteNumero, CurrentItem.DateAnterieure.Value.ToShortDateString());
                    // The end bound is the day before the chosen date, so operations dated on that
                    // day are kept. For example, 15/03 gives a filter DateFin of 14/03.
                    filtre.DateFin = CurrentItem.DateAnterieure.HasValue ? CurrentItem.DateAnterieure.Value.AddDays(-1) : CurrentItem.DateAnterieure;
                    break;
            }
            // Any answer other than OK marks the save as failed and skips the service call
            // entirely.
            if (DialogBox.Confirm(confirmation) != System.Windows.MessageBoxResult.OK)
            {
                e.Success = false;
                return;
            }

            var resultat = ServiceProviderHelper<IReleveBancaireService>.Instance.EpurerOperations(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, filtre, operationsClotureDefinitive);
            // Shows any errors from the service before the result is handed back to the manager.
            CheckBusinessResult(resultat);

            // Mirrors the service result, so a failed purge also fails the save.
            e.Success = resultat.IsSuccess;
        }

        /// <summary>
        /// Evènement de validation
        /// </summary>
        private void EpurationReleveBancaireUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EpurationReleveBancaireUI, EpurationReleveBancaireUIView> e) {
            // Only DateAnterieure mode needs this check. The other modes take their dates from the
            // context or use none at all.
            if (e.EntityView.ModeEpuration == ModeEpurationReleveBancaire.DateAnterieure)
            {
                if (!e.EntityView.DateAnterieure.HasValue)
                {
                    // The error is tied to the DateAnterieure property, so it is reported against
                    // that field.
                    e.BusinessResult.AddError(
                        () => e.EntityView.DateAnterieure,
                        BusinessErrorKindsCompta.Ecriture.ReleveEpurationDate,
                        "ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpurationForm.DateErreur");
                }
            }
        }

    }
}
