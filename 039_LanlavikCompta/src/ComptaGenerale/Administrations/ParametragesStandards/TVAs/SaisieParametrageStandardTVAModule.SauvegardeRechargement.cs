/*
 * Sends the edits made to the TVA territory, rate type, operation type and form lists to
 * IParametrageStdTVAService, and reloads some of those lists into the current entity. Each save
 * method takes the removed, added and modified items of one list from the matching
 * ParametrageStandardTVAUIView property, sends the additions, updates and deleted codes in a
 * single service call, and clears the matching data provider cache only if the call succeeds. Each
 * reload method asks a data provider for a fresh list and replaces the entity's list contents only
 * when CheckBusinessResult accepts the result. A static helper swaps the display order of two form
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
    {
        #region Methodes
        /// <summary>
        /// Builds the three change sets for territories from CurrentItem.ListeTerritoireTVA, then
        /// returns the service result unchanged so the caller can decide what to do on failure.
        /// </summary>
        private BusinessResult SauvegarderListeTerritoire()
        {
            List<TerritoireTVA> itemsToDelete = ParametrageStandardTVAUIView.ListeTerritoireTVAProperty.GetRemovedItems(CurrentItem.ListeTerritoireTVA).ToList();
            List<TerritoireTVA> itemsToAdd = ParametrageStandardTVAUIView.ListeTerritoireTVAProperty.GetAddedItems(CurrentItem.ListeTerritoireTVA).ToList();
            List<TerritoireTVA> itemsToUpdate = ParametrageStandardTVAUIView.ListeTerritoireTVAProperty.GetModifiedItems(CurrentItem.ListeTerritoireTVA).ToList();
            // Removed items are sent only by their Code, while added and modified items are sent
            // as whole objects. With no removals, an empty list is sent.
            List<String> listeCodes = itemsToDelete.Select(x => x.Code).ToList();

            // Envoyer la liste à suppimer au serveur et executer la suppression
            BusinessResult result = ServiceProviderHelper<IParametrageStdTVAService>.Instance.EnregistrerListeTerritoireTVA(itemsToAdd, itemsToUpdate, listeCodes);

            // The cache is cleared only after a successful save. If the save fails, the cached
            // territories stay as they were and the failed result is still returned.
            if (result.IsSuccess)
            {
                TerritoireTVADataProvider.ClearCache();
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the territory save, but applies to the rate types held in
        /// CurrentItem.ListeTypeTauxTVA.
        /// </summary>
        private BusinessResult SauvegarderListeTypeTaux()
        {
            List<TypeTauxTVA> itemsToDelete = ParametrageStandardTVAUIView.ListeTypeTauxTVAProperty.GetRemovedItems(CurrentItem.ListeTypeTauxTVA).ToList();
            List<TypeTauxTVA> itemsToAdd = ParametrageStandardTVAUIView.ListeTypeTauxTVAProperty.GetAddedItems(CurrentItem.ListeTypeTauxTVA).ToList();
            List<TypeTauxTVA> itemsToUpdate = ParametrageStandardTVAUIView.ListeTypeTauxTVAProperty.GetModifiedItems(CurrentItem.ListeTypeTauxTVA).ToList();
            List<String> listeCodes = itemsToDelete.Select(x => x.Code).ToList();

            // Envoyer la liste à suppimer au serveur et executer la suppression
            BusinessResult result = ServiceProviderHelper<IParametrageStdTVAService>.Instance.EnregistrerListeTypeTauxTVA(itemsToAdd, itemsToUpdate, listeCodes);

            // Besides its own cache, a rate type change also clears TVAProvider, so data cached
            // there is dropped too.
            if (result.IsSuccess)
            {
                TypeTauxTVADataProvider.ClearCache();
                TVAProvider.Clear();
            }
            return result;
        }

        /// <summary>
        /// Saves operation types the same way. On success it clears both its own cache and
        /// TVAProvider, like the rate type save.
        /// </summary>
        private BusinessResult SauvegarderListeTypeOperation()
        {
            List<TypeOperationTVA> itemsToDelete = ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.GetRemovedItems(CurrentItem.ListeTypeOperationTVA).ToList();
            List<TypeOperationTVA> itemsToAdd = ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.GetAddedItems(CurrentItem.ListeTypeOperationTVA).ToList();
            List<TypeOperationTVA> itemsToUpdate = ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.GetModifiedItems(CurrentItem.ListeTypeOperationTVA).ToList();
            List<String> listeCodes = itemsToDelete.Select(x => x.Code).ToList();

            // Envoyer la liste à suppimer au serveur et executer la suppression
            var result = ServiceProviderHelper<IParametrageStdTVAService>.Instance.EnregistrerListeTypeOperationTVA(itemsToAdd, itemsToUpdate, listeCodes);

            if (result.IsSuccess)
            {
                TypeOperationTVADataProvider.ClearCache();
                TVAProvider.Clear();
            }
            return result;
        }

        /// <summary>
        /// Saves forms the same way. On success it clears only FormulaireTVADataProvider.
        /// </summary>
        private BusinessResult SauvegarderListeFormulaire()
        {
            List<FormulaireTVA> itemsToDelete = ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.GetRemovedItems(CurrentItem.ListeFormulaireTVA).ToList();
            List<FormulaireTVA> itemsToAdd = ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.GetAddedItems(CurrentItem.ListeFormulaireTVA).ToList();
            List<FormulaireTVA> itemsToUpdate = ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.GetModifiedItems(CurrentItem.ListeFormulaireTVA).ToList();
            List<String> listeCodes = itemsToDelete.Select(x => x.Code).ToList();

            // Envoyer la liste à suppimer au serveur et executer la suppression
            var result = ServiceProviderHelper<IParametrageStdTVAService>.Instance.EnregistrerListeFormulaireTVA(itemsToAdd, itemsToUpdate, listeCodes);

            if (result.IsSuccess)
            {
                FormulaireTVADataProvider.ClearCache();
            }
            return result;
        }

        /// <summary>
        /// Reloads the rate types through TypeTauxTVADataProvider. If CheckBusinessResult returns
        /// false, CurrentEntity.ListeTypeTauxTVA keeps its previous contents.
        /// </summary>
        private void RechargerListeTypeTauxTVA()
        {
            BusinessResult<List<TypeTauxTVA>> listeTypeTauxTVA = TypeTauxTVADataProvider.ChargerListeTypeTauxTVA();
            if (this.CheckBusinessResult(listeTypeTauxTVA))
            {
                // Clear followed by AddRange replaces the contents of the existing list instead of
                // assigning a new one, so code holding a reference to this list sees the reloaded
                // items.
                CurrentEntity.ListeTypeTauxTVA.Clear();
                CurrentEntity.ListeTypeTauxTVA.AddRange(listeTypeTauxTVA.Value);
            }
        }
        /// <summary>
        /// Reloads operation types with the same check-then-replace steps, so a failed load leaves
        /// the current list unchanged.
        /// </summary>
        private void RechargerListeTypeOperation()
        {
            BusinessResult<List<TypeOperationTVA>> listeTypeOperationTVA = TypeOperationTVADataProvider.ChargerListeTypeOperationTVA();
            if (this.CheckBusinessResult(listeTypeOperationTVA))
            {
                CurrentEntity.ListeTypeOperationTVA.Clear();
                CurrentEntity.ListeTypeOperationTVA.AddRange(listeTypeOperationTVA.Value);
            }
        }
        /// <summary>
        /// Reloads territories with the same check-then-replace steps.
        /// </summary>
        private void RechargerListeTerritoire()
        {
            BusinessResult<List<TerritoireTVA>> listeTerritoireTVA = TerritoireTVADataProvider.ChargerListeTerritoireTVA();
            if (this.CheckBusinessResult(listeTerritoireTVA))
            {
                CurrentEntity.ListeTerritoireTVA.Clear();
                CurrentEntity.ListeTerritoireTVA.AddRange(listeTerritoireTVA.Value);
            }
        }
        /// <summary>
        /// Reloads operation natures. No save method in this part handles this list.
        /// </summary>
        private void RechargerListeNatureOperation()
        {
            BusinessResult<List<NatureOperationTVA>> listeNatureOperationTVA = NatureOperationTVADataProvider.ChargerListeNatureOperationTVA();
            if (this.CheckBusinessResult(listeNatureOperationTVA))
            {
                CurrentEntity.ListeNatureOperationTVA.Clear();
                CurrentEntity.ListeNatureOperationTVA.AddRange(listeNatureOperationTVA.Value);
            }
        }
        /// <summary>
        /// Swaps the Ordre values of two form lines. For example, lines with Ordre 3 and 5 end up
        /// with 5 and 3. A null Ordre is swapped like any other value.
        /// </summary>
        private static void InverserElementsLigne(LigneFormulaireTVAView element1, LigneFormulaireTVAView element2)
        {
            // The first line's order is kept before it is overwritten. Without this copy, both
            // lines would end with element2's order.
            int? ordre1 = element1.Ordre;
            // Each assignment sits between BeginEdit and EndEdit on its own line object, so each
            // line's edit is closed before the other one is changed.
            element1.BeginEdit();
            element1.Ordre = element2.Ordre;
            element1.EndEdit();
            element2.BeginEdit();
            element2.Ordre = ordre1;
            element2.EndEdit();
        }
        #endregion
    }
}
