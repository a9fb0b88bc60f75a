using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.ComponentModel;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Permet d'afficher une liste de déclaration de TVA
    /// </summary>
    /// <remarks>
    /// -le paramétrage de ce lookup se fait grâce à la classe DeclarationTVAReceptionLookupModuleParams
    /// </remarks>
    public class DeclarationTVAReceptionLookupModule : UICustomLookupModule<DeclarationTVAReceptionLookupModule, DeclarationTVAEchangesPrest, DeclarationTVAEchangesPrest, DeclarationTVAReceptionLookupModuleParams>
    {
        public DeclarationTVAReceptionLookupModule()
        {
            // Validation is attached in the constructor, so it applies to every OK command for the
            // whole life of the module.
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Clicking OK with nothing selected shows a warning. Setting CanExecute to false stops
            // the dialog from closing.
            if (e.Command == UICommands.Ok && SelectedKeys.IsEmpty())
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVALookupKinds.AucunElementSelectionne"));
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Retourne la clé à partir du code 
        /// </summary>
        protected override DeclarationTVAEchangesPrest EntityToKey(DeclarationTVAEchangesPrest entity)
        {
            return entity;
        }

        /// <summary>
        /// Retourne le code
        /// </summary>
        protected override DeclarationTVAEchangesPrest KeyToEntity(DeclarationTVAEchangesPrest key)
        {

            // Declarations are matched on date and periodicity, not by reference, so a key copied
            // from elsewhere still finds its entry. If none matches, the result is null.
            return Params.Entity.ListeDeclarationTva.Where(decl => Equals(key.DateDeclaration, decl.DateDeclaration)
                                                                   && Equals(key.Periodicite, decl.Periodicite)).
                FirstOrDefault();
        }

        /// <summary>
        /// Permet d'alimenter la liste des codes une fois que celle-ci est demandée
        /// </summary>
        protected override IEnumerable<DeclarationTVAEchangesPrest> LoadEntities()
        {
            IEnumerable<DeclarationTVAEchangesPrest> retour = null;
            if (Params.Entity.ListeDeclarationTva != null)
            {
                // The list is filtered on the criteria in the params before it is shown.
                List<DeclarationTVAEchangesPrest> liste = DeclarationTVAUIRules.FiltrerListeDeclTVAAAfficher(Params.Entity, Params.Entity.ListeDeclarationTva); //Permet de filtrer la liste selon la périodicité et l'état de déclaration choisie avant d'afficher la liste à l'utilisateur

                // Sorting only happens when it is asked for. Newest dates come first.
                if (Params.Entity.EstListeDeclarationTriee && liste.Count() > 0)
                    retour = liste.OrderByDescending(x => x.DateDeclaration);
                else
                    retour = liste;
            }
            return retour;
        }

        /// <summary>
        /// Texte affiché pour une déclaration : sa date de déclaration.
        /// </summary>
        protected override string ViewToText(EntityViewBase<DeclarationTVAEchangesPrest> view)
        {
            return view.Entity.DateDeclaration.ToShortDateString();
        }

        /// <summary>
        /// Permet de mettre des lignes de la liste en surbrillance bleue
        /// Le comportement est identique au multiple choix avec la touche CTRL
        /// </summary>
        /// <param name="e">Les arguments d'affichage</param>
        protected override void OnShowing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnShowing(e);
            SynchronizeSelection();
            // SynchronizeSelection runs first, so an existing selection takes priority. The
            // initial selection is applied only when nothing is selected yet.
            if (SelectedKeys.IsEmpty() && !Entity.Params.ListeSelectionInitiale.IsNullOrEmpty())
            {
                foreach (EntityViewBase<DeclarationTVAEchangesPrest> declaration in Items)
                {
                    // Items are matched to the initial selection by declaration date alone.
                    // Periodicity is not compared here, so two declarations with the same date are
                    // both selected.
                    declaration.IsSelected = Entity.Params.ListeSelectionInitiale.Any(s => DateHelper.ComparesDates(s.DateDeclaration, declaration.Entity.DateDeclaration) == 0
                                                                                           );

                }
            }
        }
    }
}
