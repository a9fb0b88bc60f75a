using System;
using System.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Fenêtre de saisie d'un filtre évolué en comptabilité
    /// </summary>
    public partial class SaisieFiltreEvolueComptaForm : ContexteFormBase
    {
        /// <summary>
        /// Méthode permettant d'initialiser le module asscocié à la fenetre avec la surcharge de la fonction création de module
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieFiltreEvolueComptaModule>();
        }

        /// <summary>
        /// Module associé à la fenêtre
        /// </summary>
        public SaisieFiltreEvolueComptaModule Module
        {
            get
            {
                return (SaisieFiltreEvolueComptaModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieFiltreEvolueComptaForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Scrollabilité par défaut dans la fenêtre
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Cette méthode ouvre la fenêtre de saisie de critère
        /// </summary>
        /// <param name="contexteInformationFiltreEvolueCompta">Information sur le contexte dans lequel le form va s'exécuter</param>
        /// <param name="saisieUtilisateur">Critère saisi</param>
        /// <returns>Dialog result représentant le bouton sur lequel on appuie (cancel, OK)</returns>
        public DialogResult ShowDialogAvecContexte(Object contexteInformationFiltreEvolueCompta, out FiltreEvolueCompta saisieUtilisateur)
        {
            // Data items and dictionary variables cannot be offered together: the other-fields
            // button opens exactly one chooser, picked from the context.
            if (contexteInformationFiltreEvolueCompta is ContexteInformationFiltreEvolueCompta && ((ContexteInformationFiltreEvolueCompta)contexteInformationFiltreEvolueCompta).Parametre.ProposerDonneesParametrees)
            {
                this.x_cfgipAdvancedFilterControl_1.OtherFieldsChoice = FiltreEvolueComptaUIRules.OuvrirFenetreChoixDonneeParametree;
            }
            else
            {
                // Any context that is not a ContexteInformationFiltreEvolueCompta, including null,
                // falls back to the dictionary variable chooser.
                this.x_cfgipAdvancedFilterControl_1.OtherFieldsChoice = FiltreEvolueComptaUIRules.OuvrirFenetreChoixVariableDictionnaire;
            }
            {
                DialogResult dialogResultSaisieUtilisateur = this.ShowDialog(contexteInformationFiltreEvolueCompta);
                // Ok with no change is reported as Cancel with a null entry, so callers only
                // receive a filter when something was actually changed.
                if (dialogResultSaisieUtilisateur == DialogResult.OK && this.Module.PossedeModification)
                {
                    saisieUtilisateur = this.Module.SaisieUtilisateur;
                    return dialogResultSaisieUtilisateur;
                }
                else
                {
                    saisieUtilisateur = null;
                    return DialogResult.Cancel;
                }
            }
        }
    }
}
