/*
 * Edits the translated labels of one chart-of-accounts account. Initialiser must run first: it
 * keeps the parameters, shows the number and label of the account loaded by id, and fills the rows
 * from the list in the parameters. While rows are edited, a handler on the shared LangueId
 * description reports any language that a row already uses. When the manager saves, the whole row
 * list goes to the account service. On success the list is copied back into the parameters, so
 * whoever holds them sees what was stored.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieLibelleMultilinguePC;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Collections.Generic;

    /// <summary>
    /// Module de saisie des libellés multilingues d'un compte du plan comptable
    /// </summary>
    public class SaisieLibelleMultilinguePCModule : UIListModule<LibelleTraduit, LibelleTraduitView>
    {
        /// <summary>
        /// Set only by Initialiser, and only with a non-null value; the save handler reads its
        /// dossier and account ids and writes the saved list back into it.
        /// </summary>
        private ParamSaisieLibelleMultilinguePCUI _parametres;

        // Dernier module abonné à l'événement partagé LangueId.
        private static SaisieLibelleMultilinguePCModule _moduleAbonne;

        /// <summary>
        /// See <see cref="SaisieLibelleMultilinguePCModule.NumeroCompte"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieLibelleMultilinguePCModule, string> NumeroCompteProperty = new ViewValueProperty<SaisieLibelleMultilinguePCModule, string>(nameof(SaisieLibelleMultilinguePCModule.NumeroCompte));
        /// <summary>
        /// Numéro de compte
        /// </summary>
        public string NumeroCompte
        {
            get => GetValue(SaisieLibelleMultilinguePCModule.NumeroCompteProperty);
            set => SetValue(SaisieLibelleMultilinguePCModule.NumeroCompteProperty, value);
        }

        /// <summary>
        /// See <see cref="SaisieLibelleMultilinguePCModule.LibelleCompte"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieLibelleMultilinguePCModule, string> LibelleCompteProperty = new ViewValueProperty<SaisieLibelleMultilinguePCModule, string>(nameof(SaisieLibelleMultilinguePCModule.LibelleCompte));
        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string LibelleCompte
        {
            get => GetValue(SaisieLibelleMultilinguePCModule.LibelleCompteProperty);
            set => SetValue(SaisieLibelleMultilinguePCModule.LibelleCompteProperty, value);
        }

        /// <summary>
        /// See <see cref="SaisieLibelleMultilinguePCModule.SupprimerLibelleCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLibelleMultilinguePCModule> SupprimerLibelleCommandProperty = new ViewCommandProperty<SaisieLibelleMultilinguePCModule>(nameof(SupprimerLibelleCommand), SupprimerLibelleCommandProperty_Execute, SupprimerLibelleCommandProperty_CanExecute, new Windows.Input.IExtendedInputGesture[] { new Windows.Input.ExtendedKeyGesture(System.Windows.Input.Key.D, System.Windows.Input.ModifierKeys.Control) });
        /// <summary>
        /// Command pour supprimer une ligne de libellé
        /// </summary>
        [DependOn(nameof(CurrentItems) + "[AnyItems].IsSelected")]
        public Windows.Input.ViewCommand SupprimerLibelleCommand => GetValue(SaisieLibelleMultilinguePCModule.SupprimerLibelleCommandProperty);

        /// <summary>
        /// The result starts as false, so any selection state other than one row, including no row
        /// or several rows, leaves the command disabled.
        /// </summary>
        private static void SupprimerLibelleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieLibelleMultilinguePCModule> e)
        {
            e.CanExecute = false;
            // Deletion is allowed only while a single row is selected; the DependOn attribute makes
            // the command re-evaluate when selection changes.
            if (e.EntityView.CurrentItems.SelectionState == Windows.Data.ListSelectionState.Single)
                e.CanExecute = true;
        }

        /// <summary>
        /// Removes the list's current item, which the CanExecute rule limits to the single selected
        /// row; Ctrl+D runs the same command.
        /// </summary>
        private static void SupprimerLibelleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieLibelleMultilinguePCModule> e) => e.EntityView.CurrentItems.RemoveCurrentItem();

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieLibelleMultilinguePCModule()
        {
            // The handler is attached to the shared LangueId property description, so it runs for
            // every change of a row's language.
            // Only the most recently created module stays attached.
            if (_moduleAbonne != null)
                LibelleTraduitView.LangueIdProperty.Changing -= _moduleAbonne.LangueIdProperty_Changing;
            // Remembered so that the next module constructed can detach this module's handler from
            // the static description before attaching its own.
            _moduleAbonne = this;
            LibelleTraduitView.LangueIdProperty.Changing += this.LangueIdProperty_Changing;
            // Routes the manager's save through the account service in Manager_SaveExecuted.
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
        }

        private void LangueIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LibelleTraduit, LibelleTraduitView, Langue?> e)
        {
            // Every current row is compared with the proposed language, and each row that already
            // holds it adds one error; for example, with rows in languages A and B, setting a
            // third row to A reports one error on that row's LangueId.
            foreach (var lib in this.CurrentEntities)
            {
                if (lib.LangueId.HasValue && lib.LangueId.Value == e.ProposedValue)
                {
                    e.BusinessResult.AddError<Langue?>(() => e.EntityView.LangueId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieLibelleMultilinguePCForm.CodeLangueDejaPresent");
                }
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Sends all current rows for the dossier and account held in _parametres, so
            // Initialiser must already have run with non-null parameters.
            var result = ServiceProviderHelper<ICompteService>.Instance.EnregistrerCompteLibelleTraduit(this._parametres.DossierId, this._parametres.CompteId, this.CurrentEntities);
            // The save counts as successful only if CheckBusinessResult accepts the service
            // result; only then is the list written back to the parameters.
            e.Success = this.CheckBusinessResult(result);
            if (e.Success)
                this._parametres.ListeLibelleTraduit = this.CurrentEntities;
        }

        /// <summary>
        /// Initialiser les données
        /// </summary>
        public void Initialiser(ParamSaisieLibelleMultilinguePCUI parametres)
        {
            // Without parameters there is no dossier or account to work on, so the module is
            // flagged critical, nothing is loaded and _parametres stays unset.
            if (parametres == null)
            {
                this.IsCriticalState = true;
                return;
            }

            this._parametres = parametres;

            //récupération du compte par son Id
            var resultCompte = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(parametres.DossierId, parametres.ExerciceId, parametres.CompteId);
            // If loading fails or finds no account, the number and label keep their previous
            // values, but the rows below are still loaded.
            if (this.CheckBusinessResult(resultCompte) && resultCompte.Value != null)
            {
                this.NumeroCompte = resultCompte.Value.CompteInfosBase.Compte;
                this.LibelleCompte = resultCompte.Value.CompteInfosExercice.Libelle;
            }

            // A null list and an empty list both lead to loading a new empty list, so the grid
            // starts with no rows in either case.
            if (parametres.ListeLibelleTraduit != null && parametres.ListeLibelleTraduit.Count > 0)
            {
                this.CurrentEntities.LoadFrom(parametres.ListeLibelleTraduit);
            }
            else
            {
                this.CurrentEntities.LoadFrom(new List<LibelleTraduit>());
            }
        }
    }
}
