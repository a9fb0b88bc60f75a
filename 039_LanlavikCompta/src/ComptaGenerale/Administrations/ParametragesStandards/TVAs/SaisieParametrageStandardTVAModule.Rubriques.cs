/*
 * Handles the list events and the reorder commands of the standard VAT setup entry module.
 * Deleting an operation type is refused when the type is flagged as sent or is still used by a
 * declaration emplacement. New emplacements and rubriques get the next free Ordre (highest plus
 * one). The cancel command clears the FormulaireTVADataProvider cache. The up and down commands
 * swap the Ordre of the selected rubrique or line with its neighbour at Ordre minus or plus one,
 * then sort the view by Ordre again. Their end checks compare Ordre with 1 and with the item
 * count, so they match the list ends only while Ordre runs 1 to n without gaps.
 */
using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
    {
        #region Evenements

        #region Evenements DataProvider/Property        

        /// <summary>
        /// Gère le PreviewDeleteItems de la liste ListeTypeOperationTVAProperty
        /// </summary>
        /// <param name="sender">objet qui a levé l'évènement</param>
        /// <param name="e">Information sur l'évènement</param>
        private void ListeTypeOperationTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TypeOperationTVAView> e)
        {
            // Each item in the deletion is checked in turn. The first item that fails either check
            // sets e.Handled and returns, so later items are not checked at all.
            foreach (TypeOperationTVAView typeOperationTVA in e.DeleteItems)
            {
            // Controle si le type d'opération TVA est envoyé
            Lanlavik.Data.BusinessResult typeOperationTVAEstEnvoyeResult
                = TypeOperationTVARules.ControlerTypeOperationTVAEstEnvoye(typeOperationTVA.EstEnvoye);
            // The result goes through CheckBusinessResult before its violations are tested here.
            this.CheckBusinessResult(typeOperationTVAEstEnvoyeResult);

            // A type flagged as sent stops the loop. No warning is shown in this branch; the
            // business result is the only feedback.
            if (typeOperationTVAEstEnvoyeResult.HasViolations())
            {
                e.Handled = true;
                return;
            }

            // Controle si le type d'opération TVA n'est pas utilisé dans les emplacement TVA
            Lanlavik.Data.BusinessResult<bool> existeEmplacementResult = ServiceProviderHelper<IParametrageStdTVAService>.Instance.ExisteEmplacementTVAPourTypeOperationTVA(typeOperationTVA.Code);
            this.CheckBusinessResult(existeEmplacementResult);

            if (existeEmplacementResult.Value == true)
            {
                // Only this case shows an explicit warning before the deletion is marked handled.
                DialogBox.Warning(Lanlavik.Compta.Common.BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionTypeOperationUtiliseParEmplacementTVA);
                e.Handled = true;
                return;
            }            
            }
        }

        /// <summary>
        /// Gère le AddItem de la liste ListeParamEmplacementDeclarationTVAProperty
        /// </summary>
        /// <param name="sender">objet qui a levé l'évènement</param>
        /// <param name="e">Information sur l'évènement</param>
        private void ListeParamEmplacementDeclarationTVAProperty_AddItem(object sender, AddItemEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.ParamEmplacementDeclarationTVAView> e)
        {
            // The handler acts only when the list has really supplied a new item.
            if (e.NewItem != null)
            {
                // Links the new emplacement to the operation type selected in
                // ListeTypeOperationTVA through its Code. That list must therefore have a current
                // item when an emplacement is added.
                e.NewItem.TypeOperationTVACode = this.CurrentItem.ListeTypeOperationTVA.CurrentItem.Code;
                // Scans the list for the highest Ordre. Items with a null Ordre are skipped,
                // because a lifted comparison with null is false, so .Value is read only on
                // non-null values. Example: Ordre values 1, 3, 2 give 4, and an empty list gives
                // 1.
                int plusGrandOrdre = 0;
                foreach (Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.ParamEmplacementDeclarationTVAView element in e.ListView)
                {
                    if (element.Ordre > plusGrandOrdre)
                    {
                        plusGrandOrdre = element.Ordre.Value;
                    }
                }
                e.NewItem.Ordre = plusGrandOrdre + 1;
            }
        }

        /// <summary>
        /// Same max-plus-one numbering as for emplacements, but a rubrique gets no operation type
        /// code. Appending at max plus one keeps Ordre contiguous, which the move commands' bounds
        /// rely on.
        /// </summary>
        private void ListeRubriqueFormulaireTVAProperty_AddItem(object sender, AddItemEventArgs<RubriqueFormulaireTVAView> e)
        {
            if (e.NewItem != null)
            {                
                int plusGrandOrdre = 0;
                foreach (RubriqueFormulaireTVAView element in e.ListView )
                {
                    if (element.Ordre > plusGrandOrdre)
                    {
                        plusGrandOrdre = element.Ordre.Value;
                    }
                }
                e.NewItem.Ordre = plusGrandOrdre + 1;
            }
        }
        #endregion

        /// <summary>
        /// Gestionnaire de commande
        /// </summary>
        /// <param name="sender">objet qui a levé l'évènement</param>
        /// <param name="e">Information sur l'évènement</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the cancel command clears the form data provider cache; every other command
            // passes through untouched.
            if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                this.FormulaireTVADataProvider.ClearCache();
            }
        }

        #endregion

        #region Commandes
        /// <summary>
        /// The command depends on the selected rubrique and its Ordre, since both decide whether a
        /// move up is possible.
        /// </summary>
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre")]
        public ViewCommand MonterRubriqueCommand
        {
            get { return GetValue(MonterRubriqueCommandProperty); }
        }

        /// <summary>
        /// Only the rubrique's current item is null-checked. The module's CurrentItem and the
        /// selected form in ListeFormulaireTVA must already be non-null when the command runs.
        /// </summary>
        static void MonterRubriqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule> e)
        {
                       
                if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null)
                {
                    // A rubrique moves up only if it is not first (Ordre above 1) and has both
                    // Code and Libelle filled. A null Ordre fails the comparison, so the move is
                    // skipped.
                    if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre > 1
                    && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Code)
                    && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Libelle))
                    {
                        RubriqueFormulaireTVAView elementCourant = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem;
                        // Finds the neighbour by value, not by position: the rubrique whose Ordre
                        // is exactly one less than the current one.
                        RubriqueFormulaireTVAView elementPrecedent = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.Where(element => element.Ordre == elementCourant.Ordre - 1).FirstOrDefault();

                        // Example: a current Ordre of 3 and a previous Ordre of 2 become 2 and 3.
                        InverserElementsRubrique(elementCourant, elementPrecedent);
                        
                        // Clearing before adding keeps a single sort description, so the view is
                        // sorted by Ordre alone and shows the swapped order.
                        e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.SortDescriptions.Clear();
                        e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
                    }
                }            
        }

        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre")]
        public ViewCommand DescendreRubriqueCommand
        {
            get { return GetValue(DescendreRubriqueCommandProperty); }
        }

        /// <summary>
        /// Mirror of the move-up handler: the neighbour is the rubrique at Ordre plus one.
        /// </summary>
        static void DescendreRubriqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule> e)
        {
            if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null)
            {
                // The last-position check compares Ordre with the number of rubriques. With 5
                // rubriques, Ordre 5 cannot move down, but Ordre 4 can.
                if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre < e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.Count()
                    && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Code)
                    && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Libelle))
                {
                    RubriqueFormulaireTVAView elementCourant = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem;
                    RubriqueFormulaireTVAView elementSuivant = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.Where(element => element.Ordre == elementCourant.Ordre + 1).FirstOrDefault();

                    InverserElementsRubrique(elementCourant, elementSuivant);

                    e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.SortDescriptions.Clear();
                    e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
                }
            }
        }

        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        public Lanlavik.Rights.RightType DroitAccesRubriquePrec
        {
            get
            {
                // Shows the move-up control (Update) only when a rubrique is selected and its
                // Ordre is above 1; otherwise it is Hidden. Unlike the command, it does not test
                // Code or Libelle.
                if (this.CurrentItem != null && this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA != null && this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null &&
                    this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre > 1 )
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                return Lanlavik.Rights.RightType.Hidden;
            }
        }

        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        public Lanlavik.Rights.RightType DroitAccesRubriqueSuiv
        {
            get
            {
                // Mirror rule for moving down: Update while Ordre is below the rubrique count,
                // Hidden at the end of the list or with no selection.
                if (this.CurrentItem != null && this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA != null && this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null &&
                    this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.Ordre < this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.Count)
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                return Lanlavik.Rights.RightType.Hidden;
            }
        }

        /// <summary>
        /// Swaps the Ordre values of two rubriques. The first value is kept in tempOrdre before it
        /// is overwritten. Each assignment sits in its own BeginEdit/EndEdit pair, so each
        /// element's change is committed separately.
        /// </summary>
        private static void InverserElementsRubrique(RubriqueFormulaireTVAView element1, RubriqueFormulaireTVAView element2)
        {
            int? tempOrdre = element1.Ordre;

            ((OwnedEditableObjectBase)element1).BeginEdit();
            element1.Ordre = element2.Ordre;
            ((OwnedEditableObjectBase)element1).EndEdit();

            ((OwnedEditableObjectBase)element2).BeginEdit();
            element2.Ordre = tempOrdre;
            ((OwnedEditableObjectBase)element2).EndEdit();
        }

        /// <summary>
        /// The line list belongs to the selected rubrique, so the command depends on the rubrique
        /// position as well as on the line position and its Ordre.
        /// </summary>
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre")]
        public ViewCommand MonterLigneCommand
        {
            get { return GetValue(MonterLigneCommandProperty); }
        }

        static void MonterLigneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule> e)
        {

            // Unlike the rubrique handlers, this one null-checks the selected rubrique, its line
            // list and the selected line before it reads Ordre.
            if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null && e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA != null
                && e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem != null)
            {
                // The same rule as for rubriques applies: the line must not be first, and its Code
                // and Libelle must be filled.
                if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre > 1
                && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Code)
                && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Libelle))
                {
                    LigneFormulaireTVAView elementCourant = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem;
                    LigneFormulaireTVAView elementPrecedent = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.Where(element => element.Ordre == elementCourant.Ordre - 1).FirstOrDefault();

                    // InverserElementsLigne swaps the two lines' Ordre values, as
                    // InverserElementsRubrique does for rubriques. The sort descriptions are then
                    // reset so the lines display in their new order.
                    InverserElementsLigne(elementCourant, elementPrecedent);
                    e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.SortDescriptions.Clear();
                    e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
                }
            }
        }

        /// <summary>
        /// Depends on the same three paths as MonterLigneCommand: the selected rubrique, the
        /// selected line and its Ordre.
        /// </summary>
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre")]
        public ViewCommand DescendreLigneCommand
        {
            get { return GetValue(DescendreLigneCommandProperty); }
        }

        #endregion

    }
}
