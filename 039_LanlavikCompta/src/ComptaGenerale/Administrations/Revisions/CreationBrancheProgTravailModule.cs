/*
 * Handles the dialog that creates one branch of a work programme tree: a cycle, chapter, question
 * or work sheet. When the module initializes, it adds a new item through its Manager, which gives
 * the calling form a CurrentItem to fill with BrancheType and any prefilled values. BrancheType
 * then sets the window title and decides whether the work-sheet lookup is shown. That lookup is
 * limited to the user's perimeter, which is fetched for the current client domain and cached in a
 * field.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Module de gestion de l'insertion d'une branche dans l'arbre
    /// </summary>
    public class CreationBrancheProgTravailModule : UIItemModule<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CreationBrancheProgTravailModule()
        {
            // Whenever the work-sheet lookup bound to FeuilleTrvSelectionneeId initializes,
            // CreationBrancheProgTravailModule_Initialize below fills its parameters.
            FeuilleTravailLookupModule.LookupEvents[CreationBrancheProgTravailUIView.FeuilleTrvSelectionneeIdProperty].Initialize += CreationBrancheProgTravailModule_Initialize;
        }
        /// <summary>
        /// Méthode appelée à l'initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            // Base initialization runs first. Manager.Add then starts a new branch, giving
            // OuvrirCreationBranche a CurrentItem to write BrancheType and values into.
            base.OnInitialized();

            // Appel de la méthode créant une nouvelle branche
            Manager.Add();
        }
        #endregion

        #region Variables

        /// <summary>
        /// Guid.Empty marks the perimeter as not yet loaded. PerimetreUtilisateurId replaces it on
        /// first read.
        /// </summary>
        private Guid _perimetreUtilisateurId = Guid.Empty;
        #endregion

        #region Propriétés

        /// <summary>
        /// Titre du form suivant le type de la branche que l'on souhaite créer
        /// </summary>
        public string titreForm
        {
            get
            {
                // With no current item, or with a type not listed below, the generic title is
                // returned.
                if (CurrentItem != null)
                {
                    switch (CurrentItem.BrancheType)
                    {
                        case ProgTrvBrancheType.Cycle:
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm.FormTitleCycle");
                        case ProgTrvBrancheType.Chapitre:
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm.FormTitleChapitre");
                        case ProgTrvBrancheType.Question:
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm.FormTitleQuestion");
                        case ProgTrvBrancheType.FeuilleTravail:
                            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm.FormTitleFeuilleTravail");
                    }
                }

                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm.FormTitle");
            }
        }

        /// <summary>
        /// Permet de récupérer les informations nécessaires à l'affichage de la liste des feuilles de travail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CreationBrancheProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<FeuilleTravailLookupParam> e)
        {
            // The lookup lists work sheets of every type, limited to the user's perimeter. Reading
            // PerimetreUtilisateurId here can trigger the data-provider call.
            e.Params.FiltrerParType = false;
            e.Params.PerimetreId = PerimetreUtilisateurId;
        }
        /// <summary>
        /// Visibilité du champ feuille de travail
        /// </summary>
        public System.Windows.Visibility VisibiliteLookupFeuilleTrv
        {
            get
            {
                // Only a FeuilleTravail branch shows the work-sheet lookup. With no current item,
                // or with any other type, the lookup is collapsed and takes no layout space.
                if (CurrentItem != null)
                {
                    if (CurrentItem.BrancheType.Equals(ProgTrvBrancheType.FeuilleTravail))
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }
                return System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Renvoi l'Id du périmétre
        /// </summary>
        private Guid PerimetreUtilisateurId
        {
            get
            {
                if (_perimetreUtilisateurId.IsEqual(Guid.Empty))
                {
                    // Asks the perimeter data provider for the perimeter of the current client
                    // domain and keeps its Id. If that Id were Guid.Empty, the sentinel check
                    // would still match, so the call would repeat on every read.
                    _perimetreUtilisateurId = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId).Value.Id;
                }
                return _perimetreUtilisateurId;
            }
        }
        #endregion
    }
}
