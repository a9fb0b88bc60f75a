using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Permet d'afficher une liste de déclaration de TVA
    /// </summary>
    /// <remarks>
    /// -le paramétrage de ce lookup se fait grâce à la classe DeclarationTVALookupModuleParams
    /// </remarks>
    public class DeclarationTVALookupModule : UICustomLookupModule<DeclarationTVALookupModule, DeclarationTVA, Guid, DeclarationTVALookupModuleParams>
    {
        public DeclarationTVALookupModule()
        {
            // Validation is attached in the constructor, so it applies to every OK command for the
            // whole life of the module.
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }

        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Clicking OK with nothing selected shows a warning. Setting CanExecute to false stops
            // the dialog from closing.
            if (e.Command == UICommands.Ok && SelectedKeys.IsEmpty())
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVALookupKinds.AucunElementSelectionne"));
                e.CanExecute = false;
            }
        }

        private DeclarationTVADataProvider DeclarationDataProvider
        {
            get
            {
                return InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne la déclaration de tva à partir de la clé
        /// </summary>
        protected override DeclarationTVA KeyToEntity(Guid key)
        {
            // The method never returns null. When loading fails or finds nothing, it returns a new
            // empty declaration.
            DeclarationTVA declarationTVA = new DeclarationTVA();
            BusinessResult<DeclarationTVA> resultat = DeclarationDataProvider.ChargerDeclaration(Params.Entity.DossierId, key);

            // The loaded value replaces the empty default only when the check passes and a value
            // came back.
            if (CheckBusinessResult(resultat) && resultat.Value != null)
                declarationTVA = resultat.Value;

            return declarationTVA;
        }

        /// <summary>
        /// Permet d'alimenter la liste de déclaration TVA une fois que celle-ci est demandée
        /// </summary>
        protected override IEnumerable<DeclarationTVA> LoadEntities()
        {
            IEnumerable<DeclarationTVA> retour = null;
            BusinessResult<List<DeclarationTVA>> resultat = DeclarationDataProvider.ChargerDeclarationsEntreprise(Params.Entity.DossierId);

            // A failed load or a null list leaves the result null.
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                List<DeclarationTVA> liste = DeclarationTVAUIRules.FiltrerListeDeclTVAAAfficher(Params.Entity, resultat.Value); //Permet de filtrer la liste selon la périodicité et l'état de déclaration choisie avant d'afficher la liste à l'utilisateur

                // Sorting only happens when it is asked for. Newest dates come first.
                if (Params.Entity.EstListeDeclarationTriee && liste.Count() > 0)
                    retour = liste.OrderByDescending(x => x.DateDeclaration);
                else
                    retour = liste;
            }

            return retour;
        }
        /// <summary>
        /// Permet de mettre des lignes de la liste en surbrillance bleue
        /// Le comportement est identique au multiple choix avec la touche CTRL
        /// </summary>
        /// <param name="e">Les arguments d'affichage</param>
        protected override void OnShowing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnShowing(e);
            // When nothing is selected yet, every row is selected when the list opens, so clicking
            // OK at once takes all the declarations shown.
            if (SelectedKeys.IsEmpty())
            {
                foreach (EntityViewBase<DeclarationTVA> declaration in Items)
                {
                    declaration.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Retourne le texte à afficher pour une déclaration de tva donnée
        /// </summary>
        protected override string ViewToText(EntityViewBase<DeclarationTVA> view)
        {
            return view.Entity.DateDeclaration.ToShortDateString();
        }
    }
}
