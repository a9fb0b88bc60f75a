/*
 * Lets the user pick another company folder, loads it, then has the user pick categories from that
 * folder and imports them into the current domain and folder through the category service.
 * ImporterCategorieDepuisDossier drives the flow: folder lookup, folder load, category lookup,
 * import, with each service result merged into the one returned. DossierSourceId is the shared
 * state between the two lookups; it must be set before the category lookup opens, because that
 * lookup's Initialize handler reads it to list the source folder's categories.
 * EnregistrerAvantCommande is a separate static helper that settles pending edits on a module
 * before a command runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using TypeDossierChoixEntreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.TypeDossierChoixEntreprise;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class ImportCategorieDepuisDossierManager
    {
        public Guid DossierSourceId { get; set; }

        public BusinessResult<bool> ImporterCategorieDepuisDossier()
        {
            BusinessResult<bool> lResultat = new BusinessResult<bool>();
            // Value stays false on cancel or failure at any step; it becomes true only after the
            // import call, and only if every merged result succeeded.
            lResultat.Value = false;

            Guid? lDossierSource = AfficherLookupDossiers();
            if (lDossierSource != null)
            {
                BusinessResult<Dossier> lRecupDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(lDossierSource.Value, NiveauContenuDossier.SansDetail);
                // The load result is merged so that a failed load is reported to the caller even
                // though the flow then stops.
                lResultat.Merge(lRecupDossier);
                if (lRecupDossier.IsSuccess)
                {
                    // Stored before the category lookup because its Initialize handler reads this
                    // property.
                    DossierSourceId = lDossierSource.Value;
                    List<Guid> lCategories = AfficherLookupCategories();
                    if (!lCategories.IsNullOrEmpty())
                    {
                        // Source domain and folder come from the loaded folder; target domain and
                        // folder come from the current UI context.
                        lResultat.Merge(ServiceProviderHelper<ICategorieService>.Instance.ImporterListeCategorie(lRecupDossier.Value.DomaineId, lDossierSource.Value, EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId, lCategories));
                        lResultat.Value = lResultat.IsSuccess;
                    }
                }
            }
            return lResultat;

        }

        #region Lookups entreprise/catégories

        /// <summary>
        /// Affiche le lookup de sélection du dossier source
        /// </summary>
        private static Guid? AfficherLookupDossiers()
        {
            var lLookupHelper = LookupHelper.CreateHelper();
            lLookupHelper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            lLookupHelper.IsMultiSelection = false;
            lLookupHelper.SelectedKeys = new List<Guid>();

            // The Initialize handler is attached to this helper's own lookup events, so the filter
            // in the handler applies to this dialog.
            UILookupModuleBase<ChoixEntrepriseLookupModule, EntiteChoixEntreprise, EntiteChoixEntrepriseView, Guid, ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>.LookupEvents[lLookupHelper].Initialize += ImportCategorieDepuisDossierManager_InitializeLookupEntreprise;

            if (lLookupHelper.ShowDialog() == DialogResult.OK)
            {
                // Single-selection mode expects exactly one key; Single throws if the list holds
                // none or several.
                return (from Id in (List<Guid>)lLookupHelper.SelectedKeys select Id).Single();
            }
            return null;
        }

        private static void ImportCategorieDepuisDossierManager_InitializeLookupEntreprise(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // The current folder is excluded so it cannot be chosen as its own source; hidden
            // companies are shown, and only Client or Associe folders are loaded (flags combined).
            e.Params.ListeAExclure = new List<Guid> { EntreeComptaUIContext.DefaultContext.DossierId };
            e.Params.VoirEntreprisesMasquees = true;
            e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.Client | TypeDossierChoixEntreprise.Associe;
        }

        private List<Guid> AfficherLookupCategories()
        {
            var lLookupHelper = LookupHelper.CreateHelper();
            lLookupHelper.KindId = "CO.ParametresGeneraux.CategorieLookupKind";
            lLookupHelper.IsMultiSelection = true;
            lLookupHelper.SelectedKeys = new List<Guid>();

            // Same per-helper wiring as the folder lookup; the handler is an instance method
            // because it needs DossierSourceId.
            UILookupModuleBase<CategorieLookupModule, Categorie, CategorieView, Guid, CategorieLookupParams, EntityViewBase<CategorieLookupParams>>.LookupEvents[lLookupHelper].Initialize += ImportCategorieDepuisDossierManager_InitializeLookupCategorie;

            if (lLookupHelper.ShowDialog() == DialogResult.OK)
            {
                return (List<Guid>)lLookupHelper.SelectedKeys;
            }
            // A cancelled dialog yields null rather than an empty list.
            return null;
        }

        private void ImportCategorieDepuisDossierManager_InitializeLookupCategorie(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            // Points the lookup at the source folder, not the current one, so the listed
            // categories are the ones to import.
            e.Params.DossierId = DossierSourceId;
            e.Params.EstCategorieConsultation = false;
            e.Params.EstCategorieReleveBancaire = false;
            e.Params.IgnorerFiltrageCategorie = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        #endregion Lookups entreprise/catégories

        /// <summary>
        /// Returns true when the command may proceed. If pushing the focused field's value to its
        /// source fails, it returns false at once. While the module is modifying, the user chooses:
        /// Cancel gives false, No discards the edits and gives true, Yes saves and returns the
        /// save's own result. If the module is only editing, the edit is cancelled and the binding
        /// result is kept.
        /// </summary>
        public static bool EnregistrerAvantCommande(IUIModule module)
        {
            bool Result = BindingHelper.UpdateSourceFromFocusedElement();
            
            if (Result == false)
                return false;

            // Any dialog answer other than the three handled cases leaves Result at true from the
            // binding update.
            if (module.IsModifying)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case System.Windows.MessageBoxResult.Cancel:
                        Result = false;
                        break;
                    case System.Windows.MessageBoxResult.No:
                        module.CancelEdit();
                        Result = true;
                        break;
                    case System.Windows.MessageBoxResult.Yes:
                        Result = module.Manager.SaveExecutedDefault(module);
                        break;
                }

            }
            else
            {
                if (module.IsEditing)
                {
                    module.CancelEdit();
                }
            }
            return Result;
        }


    }
}
