using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Exceptions;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using DialogResult = Lanlavik.Windows.DialogResult;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Logique d'interaction pour SaisieContratForm.xaml
    /// </summary>
    public sealed partial class SaisieContratForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule(Guid exerciceConsultation)
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieContratModule>();
            Module.InitialiserModule(exerciceConsultation, false);
        }

        /// <summary>
        /// Module associé au formulaire principal
        /// </summary>
        /// <value>
        /// Le module du formulaire
        /// </value>
        public SaisieContratModule Module
        {
            get { return (SaisieContratModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// The module has to exist before InitializeComponent, because the XAML control may depend
        /// on Module while it loads.
        /// </summary>
        private void InitialiserVisuelEtDonnees(Guid exerciceConsultation)
        {
            InitializeModule(exerciceConsultation);
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the module when creation is cancelled. The mode and parameters are read from
        /// the old module first, because InitialiserVisuelEtDonnees replaces Module with a fresh
        /// instance.
        /// </summary>
        private void ShowModalCreationModule_Canceled(object sender, EventArgs e)
        {
            SaisieContratModule module = (SaisieContratModule)sender;
            EnumSaisieContratModesSaisie modeSaisie = module.ModeSaisie;
            ParametresSaisieContrat parametres = module.Parametres;

            //on force le récupération des données avec un nouveau contexte de données
            xSaisieContratControl.RetirerEvenements();
            // Handlers must come off the old module before it is replaced, or a later close, VAT
            // change or cancel on it would still reach this form.
            RetirerEvenementsShowModalCreation();
            // The year comes from the current Module before the call, so the new module reopens on
            // the same accounting year.
            InitialiserVisuelEtDonnees(Module.ExerciceConsultationContrat.Value);

            //On appelle directement la déclenchement de l'accès à un module.
            switch (modeSaisie)
            {
                case EnumSaisieContratModesSaisie.CreationMono:
                    if (parametres == null)
                    {
                        InitialiserAfficherCreationMono();
                    }
                    else
                    {
                        InitialiserAfficherCreationMonoParametres(parametres);
                    }

                    break;
                case EnumSaisieContratModesSaisie.CreationMulti:
                    if (parametres == null)
                    {
                        InitialiserAfficherCreationMulti();
                    }
                    else
                    {
                        InitialiserAfficherCreationMultiParametres(parametres);
                    }
                    break;
                default:
                    throw new EnumException(modeSaisie);
            }
            // The control's events are hooked again only once the new module is shown; they were
            // removed before the rebuild.
            xSaisieContratControl.InitialiserEvenements();
        }

        private void InitialiserAfficherCreationMulti()
        {
            Module.AfficherCreationMulti();
            InitialiserEvenementsShowModalCreation();
        }

        private void InitialiserAfficherCreationMono()
        {
            Module.AfficherCreationMono();
            InitialiserEvenementsShowModalCreation();
        }

        private void InitialiserAfficherCreationMonoParametres(ParametresSaisieContrat parametres)
        {
            Module.AfficherCreationMono(parametres);
            InitialiserEvenementsShowModalCreation();
        }

        private void InitialiserAfficherCreationMultiParametres(ParametresSaisieContrat parametres)
        {
            Module.AfficherCreationMulti(parametres);
            InitialiserEvenementsShowModalCreation();
        }


        /// <summary>
        /// Initialise les événéments pour le formulaire de saisie
        /// </summary>
        public void InitialiserEvenementsShowModalCreation()
        {
            // Handlers are added with +=, so calling this twice on one module without
            // RetirerEvenementsShowModalCreation makes each event fire twice.
            Module.Close += Module_Close;
            Module.TVAChanged += Module_TVAChanged;
            //Permet de récupérer l'annulation de la création du module pour modifier le mode de fonctionnement et le réafficher
            Module.OnCanceled += ShowModalCreationModule_Canceled;
        }

        /// <summary>
        /// Retire les événements pour le formulaire de saisie
        /// </summary>
        public void RetirerEvenementsShowModalCreation()
        {
            Module.Close -= Module_Close;
            Module.TVAChanged -= Module_TVAChanged;
            Module.OnCanceled -= ShowModalCreationModule_Canceled;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieContratForm"/>
        /// </summary>
        public SaisieContratForm()
        {
        }



        /// <summary>
        /// Registered only by ShowModalCreationMulti. In the other show methods this handler is not
        /// attached, so DesallouerFonctions does not run on close.
        /// </summary>
        private void SaisieContratForm_Closed(object sender, EventArgs e)
        {
            if (Module != null)
            {
                // Module is checked for null because a form shown without
                // InitialiserVisuelEtDonnees may close with no module.
                GEDHelper.LibererVisualiseurGED(Module.ServiceGEDInteropVisu);
                Module.AfterClose();
            }

            //libérer les contextes de données des fonctions pour la saisie
            ManagerPreferenceContrat.DesallouerFonctions();
        }

        /// <summary>
        /// Affiche le formulaire de saisie d'un contrat en création d'un contrat unitaire
        /// </summary>
        public DialogResult ShowModalCreationMono()
        {
            // No module is built here first; Module must already be set by the caller or this
            // throws.
            InitialiserAfficherCreationMono();
            return ShowDialog(Lanlavik.Windows.Host.DialogHostButton.None);
        }

        /// <summary>
        /// Affiche le formulaire de saisie d'un contrat en création d'un contrat unitaire
        /// </summary>
        public DialogResult ShowModalCreationMonoParametres(ParametresSaisieContrat parametres,
            out Guid? contratId)
        {
            if (parametres == null)
            {
                throw new ArgumentNullException("parametres");
            }
            // AllouerFonctions is paired with DesallouerFonctions. On an exception the catch
            // releases it and rethrows, keeping the original stack.
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                // contratId must be set before any exit, because it is an out parameter.
                contratId = null;
                InitialiserVisuelEtDonnees(parametres.ExerciceAnalytiqueId);
                InitialiserAfficherCreationMonoParametres(parametres);
                DialogResult retour = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.None);
                // Only a Yes result gives back an id; any other result leaves contratId null.
                if (retour == DialogResult.Yes)
                {
                    contratId = Module.CurrentEntity.Id;
                }

                ManagerPreferenceContrat.DesallouerFonctions();
                return retour;
            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        /// <summary>
        /// Affiche le formulaire de saisie d'un contrat en création d'un contrat multiple
        /// </summary>
        public DialogResult ShowModalCreationMulti(Guid exerciceConsultation)
        {
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                InitialiserVisuelEtDonnees(exerciceConsultation);
                InitialiserAfficherCreationMulti();
                // Attached after setup succeeds, so a failure before this point is released only
                // by the catch and never twice.
                Closed += SaisieContratForm_Closed;
                return ShowDialog(Lanlavik.Windows.Host.DialogHostButton.None);
            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }


        }

        /// <summary>
        /// Affiche le formulaire de saisie d'un contrat en création d'un contrat multiple
        /// </summary>
        public DialogResult ShowModalCreationMultiParametres(ParametresSaisieContrat parametres)
        {
            if (parametres == null)
            {
                throw new ArgumentNullException("parametres");
            }

            // Like ShowModalCreationMono, this needs Module to be set already.
            InitialiserAfficherCreationMultiParametres(parametres);
            return ShowDialog(Lanlavik.Windows.Host.DialogHostButton.None);
        }

        private void Module_Close(object sender, SaisieContratModuleCloseEventArgs e)
        {
            // DialogResult is set after Close(); the caller reads that value as the outcome.
            Close();
            DialogResult = e.DialogResult;
        }

        private void Module_TVAChanged(object sender, EventArgs e)
        {
            // The grid columns are resized depending on whether VAT is computed for the current
            // item.
            xSaisieContratControl.RafraichirTailleColonnesGrille(Module.CurrentItem.CalculerTVA);
        }
    }
}
