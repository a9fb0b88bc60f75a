/*
 * A modal dialog for editing an account filter used when importing a dossier. The form builds its
 * module, then ShowModal has the module copy the incoming filter into a newly added item and opens
 * an OK/Cancel dialog. It returns the module's CurrentEntity only if the user confirms and
 * validation passes; otherwise it returns null. The module hooks the start-account and end-account
 * lookups so they are scoped to the item's domain, fiscal year and dossier.
 */
using System.CodeDom.Compiler;
using System.Globalization;
using System.Windows.Markup;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Formulaire de saisie du filtre des comptes à l'import de dossier
    /// </summary>
    public partial class SaisieFiltreCompteImportDossierForm : UIForm
    {
        #region Initialisation des contrôles

        /// <summary>
        /// Module utilisé par le formulaire
        /// </summary>
        private void InitializeModule()
        {
            // The Module property casts InternalModule back to this type, so the module created
            // here must stay of this type.
            InternalModule = UIModuleFactory.CreateModule<SaisieFiltreCompteImportDossierModule>();
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Module du formulaire
        /// </summary>
        public SaisieFiltreCompteImportDossierModule Module
        {
            get { return (SaisieFiltreCompteImportDossierModule)InternalModule; }
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisieFiltreCompteImportDossierForm()
        {
            InitializeComponent();
            this.InitializeModule();
        }
        #endregion

        #region Modal

        /// <summary>
        /// Affiche le formulaire en modal
        /// </summary>
        /// <returns>retourne le filtre si l'utilisateur a cliqué sur valider</returns>
        public FiltreCompteImportDossier ShowModal(FiltreCompteImportDossier filtreCompteImportDossier)
        {
            // Runs before the dialog opens so the fields show the caller's values. A null filter
            // fails when Initialiser reads its properties.
            Module.Initialiser(filtreCompteImportDossier);

            // Affiche le formulaire modalement
            if (ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                // Validation runs only after OK. An OK with invalid input returns null, the same
                // as Cancel.
                if (Module.Validate(CultureInfo.CurrentUICulture))
                {
                    return Module.CurrentEntity;
                }
            }

            return null;
        }
        #endregion
    }

    /// <summary>
    /// Module de saisie du filtre des comptes à l'import de dossier
    /// </summary>
    public class SaisieFiltreCompteImportDossierModule : UIItemModule<FiltreCompteImportDossier, FiltreCompteImportDossierView>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisieFiltreCompteImportDossierModule()
        {
            // The start and end bounds share one handler, so both lookups get the same scope.
            CompteIntervalleLookupModule.LookupEvents[FiltreCompteImportDossierView.CptDebutProperty].Initialize += SaisieFiltreCompteImportDossierModule_Initialize;
            CompteIntervalleLookupModule.LookupEvents[FiltreCompteImportDossierView.CptFinProperty].Initialize += SaisieFiltreCompteImportDossierModule_Initialize;
        }
        #endregion

        #region Méthodes événementielles

        void SaisieFiltreCompteImportDossierModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // CurrentItem is read when a lookup opens, not when the handler is attached, so
            // Initialiser must have run first.
            e.Params.Filtres.FiltreCompte.DomaineId = CurrentItem.DomaineId;
            e.Params.Filtres.FiltreCompte.ExerciceId = CurrentItem.ExerciceId;
            e.Params.Filtres.FiltreCompte.DossierId = CurrentItem.DossierId;
            // Lets the user enter an account code the lookup does not list, for example a range
            // bound with no matching account.
            e.Params.AutoriseSaisieInexistant = true;
        }

        #endregion

        #region Méthodes publiques

        public void Initialiser(FiltreCompteImportDossier parametres)
        {
            // Adds a new item first, so the following assignments fill that item rather than an
            // earlier one.
            Manager.Add();

            CurrentItem.DomaineId = parametres.DomaineId;
            CurrentItem.DossierId = parametres.DossierId;
            CurrentItem.ExerciceId = parametres.ExerciceId;
            // The account range and the three account-kind flags are copied unchanged, with no
            // check that the start precedes the end.
            CurrentItem.CptDebut = parametres.CptDebut;
            CurrentItem.CptFin = parametres.CptFin;
            CurrentItem.AvecCptGeneraux = parametres.AvecCptGeneraux;
            CurrentItem.AvecCptAuxilliaires = parametres.AvecCptAuxilliaires;
            CurrentItem.AvecCptCentralisateurs = parametres.AvecCptCentralisateurs;
        }

        #endregion
    }
}
