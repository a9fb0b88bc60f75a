using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Module métier de la fenêtre de gestion des états utilitaires inutilisés
    /// </summary>	    
    public class GestionFormeInutiliseeModule : CFGIPListAvecFiltreModule<CForme, CFormeView, FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView>
    {

        #region ------------------------------------------------ Contructeur --

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public GestionFormeInutiliseeModule() 
			: base(UIModuleBaseOptions.NotNotifyEditing)
		{			
		}

		#endregion

        #region --------------------------------------------------- Propriètés --

        #region ------------------------------------------------- Commandes --

        /// <summary>
        /// Commande qui permet d'appliquer les filtres
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            // The command objects are declared as static properties below and resolved per
            // instance through GetValue.
            get { return GetValue<ViewCommand>(AppliquerFiltreCommandProperty); }
        }

        /// <summary>
        /// Commande pour supprimer la liste des états utilitaires
        /// </summary>
        [DependOn("CurrentItems.SelectionState")]
        public ViewCommand SupprimerListeCommand
        {
            get { return GetValue<ViewCommand>(SupprimerListeCommandProperty); }
        }

        /// <summary>
        /// Applying the filter reloads the list with the MiseAJour content level, the same as the
        /// AppliquerFiltre override.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<CForme>>.ViewCommandProperty<GestionFormeInutiliseeModule>
            AppliquerFiltreCommandProperty =
                new ViewBase<ListOfEntities<CForme>>.ViewCommandProperty<GestionFormeInutiliseeModule>("AppliquerFiltreCommand",
                                                                                                AppliquerFiltreCommandProperty_Execute);


        /// <summary>
        /// DependOn on CurrentItems.SelectionState makes the CanExecute below re-evaluate whenever
        /// the grid selection changes.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<CForme>>.ViewCommandProperty<GestionFormeInutiliseeModule>
          SupprimerListeCommandProperty =
          new ViewBase<ListOfEntities<CForme>>.ViewCommandProperty<GestionFormeInutiliseeModule>("SupprimerListeCommand",
                                                        SupprimerListeCommandProperty_Execute,
                                                        SupprimerListeCommandProperty_CanExecute);

        /// <summary>
        /// Exécution de la commande d'application des filtres
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionFormeInutiliseeModule> e)
        {
            // The filter view is passed as is; ChargerForme sends its UpdatingEntity, so values
            // still being edited are used.
            e.EntityView.AfficherForme(e.EntityView.Filtres, NiveauContenuForme.MiseAJour);
        }

        /// <summary>
        /// Exécution de la commande de suppression de la liste
        /// </summary>
        private static void SupprimerListeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionFormeInutiliseeModule> e)
        {
            // Only the selected rows are deleted, not the whole displayed list.
            e.EntityView.SupprimerListeForme(e.EntityView.CurrentItems.SelectedItems);
        }

        /// <summary>
        /// La suppression n'est possible que si des états sont sélectionnés
        /// </summary>
        private static void SupprimerListeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<GestionFormeInutiliseeModule> e)
        {
            // With no selection the delete command stays disabled, so SupprimerListeForme is never
            // asked to confirm zero items.
            if (e.EntityView.CurrentItems.SelectedItems.Count != 0)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        #endregion

        #endregion


        #region ---------------------------------------------------- Méthodes --

        #region ------------------------------------- UIModuleBase : Filtre --

        /// <summary>
        /// Création du critère de recherche par défaut
        /// </summary>
        protected override FiltreCFormeUtilitaire CreerFiltreEntity()
        {
            // Default criteria use empty strings for text and null for date and type, presumably
            // meaning no restriction on those fields.
            return GestionFormeInutiliseeModule.InitialiserFiltre();
        }


        /// <summary>
        /// The base filter logic runs first so that Filtres holds the applied values before the
        /// list is reloaded.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            base.AppliquerFiltre();
            //On recharge la liste de l'état par l'appli des filtres par le bon niveau de contenu
            this.AfficherForme(Filtres, NiveauContenuForme.MiseAJour);
        }

        /// <summary>
        /// Permet d'initialiser les valeurs de l'entity du filtre
        /// </summary>
        /// <returns></returns>
        private static FiltreCFormeUtilitaire InitialiserFiltre()
        {
            return new FiltreCFormeUtilitaire()
            {
                Code = string.Empty,
                DateModification = null,
                Libelle = string.Empty,
                TypeForme = null
            };
        }
        #endregion

        #region -------------------------------- Methode privé de la classe --

        /// <summary>
        /// Affiche dans la liste des états utilitaires le résultat de l'appli des filtres.
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="niveauContenu"></param>
        private void AfficherForme( FiltreCFormeUtilitaireView filtre ,NiveauContenuForme niveauContenu)
        {
            // On failure or a null value the current list is left unchanged and only the business
            // result is reported.
            BusinessResult<List<CForme>> Resultat = ChargerForme(filtre, niveauContenu);
			if (Resultat.IsSuccess && Resultat.Value != null)
			{
                //Chargement des données
                this.CurrentItems.SetValues(Resultat.Value, true);
			}
			else
			{
				this.CheckBusinessResult(Resultat);                
			}
            
        }

        /// <summary>
        /// Charger la liste des imprimes(forme) à afficher et non utilisé dans le dossier courant 
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="niveauContenuForme"></param>
        /// <returns></returns>
        private static  BusinessResult<List<CForme>> ChargerForme(FiltreCFormeUtilitaireView filtre, NiveauContenuForme niveauContenuForme)
        {
            // The service returns only forms unused in the current folder; this module never
            // checks that itself.
            return ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerListeFormeUtilitaire(filtre.UpdatingEntity, niveauContenuForme);
        }

        /// <summary>
        /// Supprimer la liste choisi
        /// </summary>
        /// <param name="listForme"></param>
        private void SupprimerListeForme(ReadOnlyObservableCollection<CFormeView> listForme)
        {
            // Only OK proceeds; Cancel or closing the dialog leaves everything untouched. The
            // count shown is the number of selected rows.
            if (ConfirmationSupprimerListeForme( listForme.Count ) == System.Windows.MessageBoxResult.OK)
            {
                //Creation de la liste
                List<CForme> list = CreerListe(listForme);
                // The returned value is the number of forms actually deleted, which can be lower
                // than the number sent.
                BusinessResult<Int32> resultat = ServiceProviderHelper<ICEtatFormeService>.Instance.SupprimerListeforme(list);
                if (this.CheckBusinessResult(resultat))
                {
                    // Both the deleted count and the requested count are shown, e.g. 3 out of 5 if
                    // two forms could not be deleted.
                    AfficherMessageApresSuppression(resultat.Value, list.Count);
                    //On recharge la liste de l'état par l'appli des filtres
                    //Si le nbr de forme supprime est différent à 0 on recharge la liste sinon en fait rien
                    if (resultat.Value != 0)
                        this.AfficherForme(Filtres, NiveauContenuForme.MiseAJour);
                }

            }
        }

        /// <summary>
        /// Créer la liste d'état utilitaire
        /// </summary>
        /// <param name="listForme"></param>
        /// <returns></returns>
        private static List<CForme> CreerListe(ReadOnlyObservableCollection<CFormeView> listForme)
        {
            // Only Code, TypeForme and Propriete are copied, so the service identifies each form
            // by these three fields alone.
            List<CForme> listReturn = new List<CForme>();
            foreach (CFormeView forme in listForme)
                listReturn.Add(new CForme()
                {
                    Code = forme.Code,
                    TypeForme = forme.TypeForme,
                    Propriete = forme.Propriete
                }
                );
            return listReturn;
        }
        #endregion

        #region -------------------------------------------- Pop-In massages --

        /// <summary>
        /// Pop-in demandant une confirmation à la suppression d'une liste d'état
        /// </summary>
        /// <param name="nombreFormeSupprime"></param>
        /// <returns></returns>
        private static MessageBoxResult ConfirmationSupprimerListeForme(int nombreFormeSupprime)
        {
            // The message key is resolved by DialogBox, and the count is passed as a format
            // argument.
            return DialogBox.ShowMessage("ComptaGenerale.Editions.MoteurImpression.FormeUtilitaire.DemandeConfirmationSuppression", MessageBoxButton.OKCancel, nombreFormeSupprime);
        }
        /// <summary>
        /// Pop-in indiquant combien de forme ont été supprimées
        /// </summary>
        /// <param name="nbreFormeSupprimee"></param>
        /// <param name="nbreFormeliste"></param>
        private static void AfficherMessageApresSuppression(int nbreFormeSupprimee, int nbreFormeliste)
        {
            DialogBox.ShowMessage("ComptaGenerale.Editions.MoteurImpression.FormeUtilitaire.ApresSuppression", MessageBoxButton.OK, nbreFormeSupprimee, nbreFormeliste);
        }
        #endregion

        #endregion
    }
}
