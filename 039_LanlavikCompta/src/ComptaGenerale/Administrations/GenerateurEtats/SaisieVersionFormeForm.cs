using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Form pour ajouter des versions à une forme
    /// </summary>
    public partial class SaisieVersionFormeForm
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisieVersionFormeForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            // Same wiring as for states: the handler feeds this form's lookup with the existing
            // form versions.
            GEVersionBaseLookupModule.LookupEvents[this.xSaisieVersionUIControl.xVersionBaseLookup].Initialize += SaisieVersionFormeModule_Initialize;
        }

        /// <summary>
        /// Méthode évènementielle pour initialiser les critères du lookup suavegarde GE.
        /// </summary>
        private void SaisieVersionFormeModule_Initialize(object sender, InitializeLookupModuleEventArgs<GEVersionBaseLookupParams> e)
        {
            // A new list on every start, so versions from an earlier opening are not kept.
            e.Params.ListeVersion = new List<GeVersionBase>();
            if (!Module.ListeVersion.IsNullOrEmpty())
            {
                GeVersionBase versionForme;
                foreach (VersionForme version in Module.ListeVersion)
                {
                    // Form versions are reduced to number, label and status for the lookup.
                    versionForme = new GeVersionBase { NumeroVersion = version.NumeroVersion, Libelle = version.Libelle, Statut = version.Statut };
                    e.Params.ListeVersion.Add(versionForme);
                }
            }
            e.Params.AfficherUniquementNumeroVersion = false;
        }


        /// <summary>
        /// Module associé a la form
        /// </summary>
        public SaisieVersionFormeModule Module { get { return (SaisieVersionFormeModule)this.InternalModule; } }

        /// <summary>
        /// Méthode annexe d'affichage modal de la form
        /// </summary>
        /// <param name="codeForme">Code de la forme</param>
        /// <param name="libelleForme">Libellé de la forme</param>
        /// <param name="listeVersion">Liste des versions déjà ajoutées, pour incrémenter le numéro de la forme saisie</param>
        /// <param name="numeroVersionModele">Numéro de version sur lequel on a initialisé la forme</param>
        public VersionFormeAjoutUI AfficherModale(string codeForme, string libelleForme, List<VersionForme> listeVersion, string numeroVersionModele)
        {
            Module.InitialiserContexte(codeForme, libelleForme, listeVersion, numeroVersionModele);
            // The dialog is shown with its default buttons; only OK gives a result.
            if (this.ShowDialog() == DialogResult.OK)
            {
                // Returns the entity behind the current item, together with the model number it
                // was based on.
                return new VersionFormeAjoutUI() { NoVersionModele = Module.NoVersionModele, VersionAjoutee = Module.CurrentItem.Entity };
            }
            return null;
        }

        #region Méthode(s) privée(s)

        /// <summary>
        /// Initialisation du module associé au formulaire
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieVersionFormeModule>();
        }
        #endregion

    }
}
