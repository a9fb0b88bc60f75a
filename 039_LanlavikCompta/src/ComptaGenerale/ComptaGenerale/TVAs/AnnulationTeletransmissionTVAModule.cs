namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
   using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA;
   using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
   using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
   using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
   using Lanlavik.Compta.Common;
   using Lanlavik.Data;
   using Lanlavik.Rights;
   using Lanlavik.ServiceModel;
   using Lanlavik.Windows;
   using Lanlavik.Windows.Data;
   using Lanlavik.Windows.Data.PropertyDescription;
   using Lanlavik.Windows.Lookups;

   /// <summary>
   /// Module de formulaire de Annulation Teletransmission.
   /// </summary>
   public class AnnulationTeletransmissionTVAModule : UIItemModule<TeletransmissionUI, TeletransmissionUIView>
   {
      /// <summary>
      /// Critères ligne accessible
      /// </summary>
      public static readonly ViewValueProperty<AnnulationTeletransmissionTVAModule, bool> EstLigneAccessibleProperty = new ViewValueProperty<AnnulationTeletransmissionTVAModule, bool>("EstLigneAccessible");

      /// <summary>
      /// Critères declaration choisie
      /// </summary>
      public static readonly ViewValueProperty<AnnulationTeletransmissionTVAModule, Guid> DeclarationTVAIdChoixProperty = new ViewValueProperty<AnnulationTeletransmissionTVAModule, Guid>("DeclarationTVAIdChoix");

      /// <summary>
      /// Détermine si le controle ListeLigne est accessible.
      /// </summary>
      [DependOn("EstLigneAccessible")]
      public RightType EstLigneAccessibleAfficher
      {
         get
         {
            return EstLigneAccessible ? RightType.Update : RightType.ReadOnly;
         }
      }

      /// <summary>
      /// Détermine si la ligne est accessible
      /// </summary>
      public bool EstLigneAccessible
      {
         get
         {
            return this.GetValue(EstLigneAccessibleProperty);
         }

         set
         {
            this.SetValue(EstLigneAccessibleProperty, value);
         }
      }

      /// <summary>
      /// Déclaration TVA choie
      /// </summary>
      public Guid DeclarationTVAIdChoix
      {
         get
         {
            return this.GetValue(DeclarationTVAIdChoixProperty);
         }

         set
         {
            this.SetValue(DeclarationTVAIdChoixProperty, value);
         }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="AnnulationTeletransmissionTVAModule" /> class.
      /// </summary>
      public AnnulationTeletransmissionTVAModule()
      {
         // The first move selects the latest return, and save records the cancellation; both are
         // routed through the manager.
         this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_FirstExecuted);
         this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
         // The handler is attached to a shared lookup event keyed by the property, so each new
         // module instance adds another handler to it.
         DeclarationTVALookupModule.LookupEvents[DeclarationTVAIdChoixProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<DeclarationTVALookupModuleParams>>(this.AnnulationTeletransmissionTVAModule_Initialize);
         // Changed is a static property event, so this handler also runs for other instances; each
         // run reloads the return and recomputes line access.
         DeclarationTVAIdChoixProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<TeletransmissionUI>, AnnulationTeletransmissionTVAModule, Guid>>(this.DeclarationTVAIdChoixProperty_Changed);
      }

      /// <summary>
      /// Gère de l'évènement FirstExecuted du Manager.
      /// </summary>
      /// <param name="sender">Objet émetteur de l'évènement.</param>
      /// <param name="e">Event Argument de l'évènement.</param>
      private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
      {
         // The most recent return of the current folder is the default choice; a failure or a null
         // value leaves the selection unchanged.
         BusinessResult<DeclarationTVA> result = (BusinessResult<DeclarationTVA>)ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDerniereDeclarationTVA(EntreeComptaUIContext.DefaultContext.DossierId);
         this.CheckBusinessResult(result);

         // On charge la déclaration de TVA souhaitée
         if (result.IsSuccess && result.Value != null)
         {
            // Setting the id raises DeclarationTVAIdChoixProperty.Changed, which loads the full
            // return into CurrentItem before the line count below is read.
            this.DeclarationTVAIdChoix = result.Value.Id;
            this.EstLigneAccessible = this.CurrentItem.ListeLignesEDI.Count > 0;
         }
      }

      /// <summary>
      /// Cas du change de l'id de déclaration
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">event arguments</param>
      private void DeclarationTVAIdChoixProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<TeletransmissionUI>, AnnulationTeletransmissionTVAModule, Guid> e)
      {
         // On charge la déclaration sélectionné
         this.CheckBusinessResult(ChargerDeclaration(e.CurrentValue));

         // Gère le controle ligne se rapportant à la déclaration TVA
         this.EstLigneAccessible = this.CurrentItem.ListeLignesEDI.Count > 0;
      }

      /// <summary>
      /// Gère de l'évènement Initialize du Lookup de la Déclaration TVA.
      /// </summary>
      /// <param name="sender">Objet émetteur de l'évènement.</param>
      /// <param name="e">Event Argument de l'évènement.</param>
      private void AnnulationTeletransmissionTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<DeclarationTVALookupModuleParams> e)
      {
         // Dates and state are cleared so that the lookup lists every return of the folder in
         // sorted order, not only those of one fiscal year or state.
         e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
         e.Params.EstListeDeclarationTriee = true;

         // L'appel se fait en mode recherche générique : modification des lignes suivantes
         e.Params.DateDebutExercice1 = null;
         e.Params.DateFinExercice1 = null;
         e.Params.DateDebutExercice2 = null;
         e.Params.DateFinExercice2 = null;
         e.Params.EtatDecl = null;
      }

      /// <summary>
      /// Gère de l'évènement SaveExecuted du Manager.
      /// </summary>
      /// <param name="sender">Objet émetteur de l'évènement.</param>
      /// <param name="e">Event Argument de l'évènement.</param>
      private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
      {
         // A refused confirmation gives Value false, which marks the save as failed without
         // calling the service.
         BusinessResult<bool> result = this.EnregistrerDeclaration();

         this.CheckBusinessResult(result);

         e.Success = result.IsSuccess && result.Value;
      }

      /// <summary>
      /// Enregistre l'annulation de la télétransmission des lignes sélectionnées après confirmation.
      /// </summary>
      /// <returns>le résultat de l'enregistrement.</returns>
      private BusinessResult<bool> EnregistrerDeclaration()
      {
         // Only one collected and one deductible line for the current return are passed singly;
         // all other selected lines go in lists.
         Guid? declCollectee = null, declDeductible = null;
         List<Guid> ids = new List<Guid>();
         List<Guid> autres = new List<Guid>();

         BusinessResult<bool> result = new BusinessResult<bool>();
         result.Value = DialogBox.Warning("ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVAForm.Confirmation", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes;

         if (result.Value)
         {
            foreach (LigneTransfertEDIUI ligne in this.CurrentEntity.ListeLignesEDI)
            {
               if (ligne.EstSelectionne)
               {
                  switch (ligne.TypeLigne)
                  {
                     case TypeGeneration.Declaration:
                        declCollectee = ligne.Id;
                        break;
                     case TypeGeneration.Remboursement:
                        // A deductible line is passed as the current return's own one only when
                        // its id matches that return's id; any other deductible line goes to the
                        // others list.
                        if (GuidHelper.IsEqual(
                            ligne.Id,
                            this.CurrentEntity.DeclarationTVA.Id))
                        {
                           declDeductible = ligne.Id;
                        }
                        else
                        {
                           autres.Add(ligne.Id);
                        }

                        break;
                     case TypeGeneration.Acompte:
                        ids.Add(ligne.Id);
                        break;
                  }
               }
            }

            // With nothing selected the service is not called, but the file deletion below still
            // runs and deletes nothing.
            if (declCollectee != null || declDeductible != null || ids.Count > 0 || autres.Count > 0)
            {
               result.Merge((BusinessResult)ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationPourAnnulationTeletransmission(EntreeComptaUIContext.DefaultContext.DossierId, this.CurrentEntity.DeclarationTVA.Id, declCollectee, declDeductible, ids, autres));
            }

            // Efface les fichiers généres
            if (result.IsSuccess)
            {
               result.Merge(this.SupprimerFichiersGeneres());
            }
         }

         return result;
      }

      /// <summary>
      /// Supprime les fichiers générés selon la liste des lignes à supprimer
      /// </summary>
      /// <returns>Le résultat de la suppression</returns>
      private BusinessResult SupprimerFichiersGeneres()
      {
         var result = new BusinessResult();

         // On supprime tous les fichiers générés des lignes sélectionnées
         foreach (LigneTransfertEDIUI item in this.CurrentEntity.ListeLignesEDI.Where(x => x.EstSelectionne))
         {
            // Each file deletion is merged, so one failure does not stop the others from being
            // attempted.
            result.Merge(TeletransmissionTvaServiceManager.SupprimerFichierEdi(item, CurrentEntity.DeclarationTVA));
         }

         return result;
      }

      /// <summary>
      /// Charge la déclaration Tva sélectionné
      /// </summary>
      /// <param name="declarationTVAId">identifiant de la déclaration</param>
      /// <returns>Le résultat de l'opération de chargement</returns>
      private BusinessResult ChargerDeclaration(Guid declarationTVAId)
      {
         var result = new BusinessResult();

         var newDeclarationTvaResult = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(EntreeComptaUIContext.DefaultContext.DossierId, declarationTVAId, NiveauContenuDeclarationTVA.Tout);
         result.Merge(newDeclarationTvaResult);

         if (newDeclarationTvaResult.IsSuccess)
         {
            var newTeletransmissionUiResult = TeletransmissionUIRules.InitialisationContexte(this, newDeclarationTvaResult.Value, null);
            result.Merge(newTeletransmissionUiResult);

            if (newTeletransmissionUiResult.IsSuccess)
            {
               // Transforme les lignes edi
               TeletransmissionUIRules.TransformerLignesEDIPourAnnulationTeletransmsission(newTeletransmissionUiResult.Value);

               // A pending edit is closed before CurrentEntity is replaced, so that it is not left
               // open on the old entity.
               if (IsEditing)
               {
                  EndEdit();
               }

               // CurrentEntity changes only when both the load and the context setup succeed;
               // otherwise the earlier return stays displayed.
               CurrentEntity = newTeletransmissionUiResult.Value;
            }
         }

         return result;
      }
   }
}
