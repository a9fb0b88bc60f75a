using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Windows;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Form pour ajouter des versions à un état
    /// </summary>
    public partial class SaisieVersionEtatForm
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisieVersionEtatForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            // The handler is keyed on this form's own lookup control, so only that lookup gets the
            // version list below.
            GEVersionBaseLookupModule.LookupEvents[this.xSaisieVersionUIControl.xVersionBaseLookup].Initialize += SaisieVersionEtatForm_Initialize;
        }

        /// <summary>
        /// Méthode évènementielle pour initialiser les critères du lookup suavegarde GE.
        /// </summary>
        private void SaisieVersionEtatForm_Initialize(object sender, InitializeLookupModuleEventArgs<GEVersionBaseLookupParams> e)
        {
            // The list is rebuilt each time the lookup starts, so it matches the module's current
            // versions.
            e.Params.ListeVersion = new List<GeVersionBase>();
            if (!this.Module.ListeVersion.IsNullOrEmpty())
            {
                GeVersionBase versionForme;
                foreach (ParamVersionEtat version in this.Module.ListeVersion)
                {
                    // Only number, label and status are passed to the lookup as plain
                    // GeVersionBase objects.
                    versionForme = new GeVersionBase { NumeroVersion = version.NumeroVersion, Libelle = version.Libelle, Statut = version.Statut };
                    e.Params.ListeVersion.Add(versionForme);
                }
            }
            // The lookup shows the label and status as well, not only the number.
            e.Params.AfficherUniquementNumeroVersion = false;
        }

        /// <summary>
        /// Module associé a la form
        /// </summary>
        public SaisieVersionEtatModule Module { get { return (SaisieVersionEtatModule)this.InternalModule; } }

        /// <summary>
        /// Méthode annexe d'affichage modal de la form
        /// </summary>
        /// <param name="listeVersion">Liste des versions déjà ajoutées, pour incrémenter le numéro de l'état saisie</param>
        public Tuple<ParamVersionEtat,string> OuvrirModale(string codeEtat, string libelleEtat, List<ParamVersionEtat> listeVersion, string noVersionModele)
        {
            this.Module.InitialiserContexte(codeEtat, libelleEtat, listeVersion,noVersionModele);
            if (this.ShowDialog(Windows.Host.DialogHostButton.OKCancel) == DialogResult.OK)
            {
                // Returns the edited item and the model number; on cancel the caller gets null.
                return new Tuple<ParamVersionEtat, string>(Module.UpdatingEntity.CurrentItem, this.Module.NoVersionModele);
            }
            return null;
        }

        #region Méthode(s) privée(s)

        /// <summary>
        /// Initialisation du module associé au formulaire
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieVersionEtatModule>();
        }

        #endregion

    }
}
