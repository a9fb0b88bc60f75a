#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Enumerations;
using ApplicationHelper = Lanlavik.Compta.Common.ApplicationHelper;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    #region CommentairesCompteUIView

    ///<summary>
    /// CommentairesCompteUIView est la vue pour l'IUM CommentairesCompteUI.
    ///</summary>
    public class CommentairesCompteUIView: EntityViewBase<CommentairesCompteUI>, IFournisseurCommentairesCompteUI
    {
        #region private Constants

        private const string TotalCommentaireMontant = "TotalCommentaireMontant";
        #endregion

        #region static CommentairesCompteUIView()

        static CommentairesCompteUIView()
        {
            DeplacerVersLeBasCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("DeplacerVersLeBasCommand", DeplacerVersLeBasCommandProperty_Execute);
            DeplacerVersLeHautCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("DeplacerVersLeHautCommand", DeplacerVersLeHautCommandProperty_Execute);
            CalculatriceCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("CalculatriceCommand", CalculatriceCommandProperty_Execute);
            AjouterCommentaireCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("AjouterCommentaireCommand", AjouterCommentaireCommandProperty_Execute);
            SupprimerCommentaireCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("SupprimerCommentaireCommand", SupprimerCommentaireCommandProperty_Execute);
            AfficherModalePmoins1CommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("AfficherModalePmoins1Command", AfficherModalePmoins1CommandProperty_Execute);
            AfficherModalePeriodePrecCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("AfficherModalePeriodePrecCommand", AfficherModalePeriodePrecCommandProperty_Execute);
            AfficherCommentaireClientCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("AfficherCommentaireClientCommand", AfficherCommentaireClientCommandProperty_Execute);
            CopierCommentairesCommandProperty = new ViewCommandProperty<CommentairesCompteUIView>("CopierCommentairesCommand", CopierCommentairesCommandProperty_Execute);
            EstMontantVisibleProperty = new ViewValueProperty<CommentairesCompteUIView, Visibility>("EstMontantVisible");
            EstAffCmtClientProperty = new ViewValueProperty<CommentairesCompteUIView, bool>("EstAffCmtClient");
            EstMultiSelectionProperty = new ViewValueProperty<CommentairesCompteUIView, bool>("EstMultiSelection");
            CommentairesCompteUIViewInstance = new EntityInstanceProperty<CommentairesCompteUI, CommentairesCompteUIView>();
            EstModifiableProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstModifiable");
            CompteIdProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?>("CompteId");
            PeriodeIdProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid>("PeriodeId");
            ExerciceIdProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid>("ExerciceId");
            EtatVisaSuperviseurProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, EtatVisa?>("EtatVisaSuperviseur");
            IdFonctionnelBrancheProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?>("IdFonctionnelBranche");
            BrancheIdProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?>("BrancheId");
            EstBrancheSupervisionProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstBrancheSupervision");
            EstAppelDepuisEcranRevisionProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstAppelDepuisEcranRevision");
            EstModaleProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstModale");
            PeriodeSituationIdProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?>("PeriodeSituationId");
            ListeCommentaireProperty = new EntityListProperty<CommentairesCompteUI, CommentairesCompteUIView, CompteCommentairePeriode, CompteCommentairePeriodeView>("ListeCommentaire");
            ListeCommentaireBrancheProperty = new EntityListProperty<CommentairesCompteUI, CommentairesCompteUIView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView>("ListeCommentaireBranche");
            EstAssocieIsareviseProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstAssocieIsarevise");
            EstPrestProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?>("EstPrest");
            SoldeProperty = new EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, decimal?>("Solde");
        }
        #endregion

        #region public CommentairesCompteUIView()

        /// <summary>
        /// Initialise un nouvelle instance de <see cref="CommentairesCompteUIView"/>.
        /// </summary>
        public CommentairesCompteUIView()
        {
            ListeCommentaireProperty.DeleteItems += this.ListeCommentaireProperty_DeleteItems;
            ListeCommentaireProperty.PreviewDeleteItems += this.ListeCommentaireProperty_PreviewDeleteItems;
            ListeCommentaireProperty.DeleteRequestMessage+=this.ListeCommentaireProperty_DeleteRequestMessage;
            ListeCommentaireProperty.InsertItem += this.ListeCommentaireProperty_InsertItem;
            ListeCommentaireProperty.PreviewAddItem+= this.ListeCommentaireProperty_PreviewAddItem;
            ListeCommentaireProperty.PreviewFilter += this.ListeCommentaireProperty_PreviewFilter;
            ListeCommentaireProperty.Created += this.ListeCommentaireProperty_Created;
            EstAffCmtClientProperty.Changed += this.EstAffCmtClientProperty_Changed;
            CompteCommentairePeriodeView.CompteCommentairePeriodeViewInstance.SetDefaultValues += this.CompteCommentairePeriodeViewInstance_SetDefaultValues;
            CommentaireRevisionView.LibelleProperty.Changed += LibelleProperty_Changed;
        }
         #endregion

        #region  Evènements

        /// <summary>
        /// Evenement de pré suppression d'un commentaire dans le tableau des commentaires
        /// </summary>
        /// <param name="sender">CommentairesCompteUIView</param>
        /// <param name="e">ListPropertyEventArgs CompteCommentairePeriodeView</param>
        private void ListeCommentaireProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<CompteCommentairePeriodeView> e)
        {
            if (e.DeleteItems[0].Commentaire.DroitSaisie == RightType.ReadOnly)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Création d'un commentaire
        /// </summary>
        /// <param name="sender">CommentairesCompteUIView</param>
        /// <param name="e">ListPropertyEventArgs CompteCommentairePeriodeView</param>
        private void ListeCommentaireProperty_Created(object sender, ListPropertyEventArgs<CompteCommentairePeriodeView> e)
        {
            EstAffCmtClientProperty.Changed -= this.EstAffCmtClientProperty_Changed;
            try
            {
                if (EstPrest.Value)
                {
                    this.EstAffCmtClient = true;
                }
                
                if (!e.ListView.IsNullOrEmpty() && e.ListView.Count > 1 && e.ListView.SortDescriptions.IsNullOrEmpty())
                {
                    this.TrierCommentaire(e.ListView);
                }
                DeclarerDataTotals(e.ListView);
            }
            finally
            {
                EstAffCmtClientProperty.Changed += this.EstAffCmtClientProperty_Changed;
            }
        }

        /// <summary>
        /// Evénement de pré - ajout d'une ligne de commentaire dans le tableau des commentaires :
        /// Pour rendre inaccessible le double-ajout de commentaire tant que la saisie du commentaire précédent n'est pas finie
        /// </summary>
        /// <param name="sender">CommentairesCompteUIView</param>
        /// <param name="e">ListPropertyEventArgs CompteCommentairePeriodeView</param>
        private void ListeCommentaireProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<CompteCommentairePeriodeView> e)
        {
            if (e.ListView.Count > 0)
            {
                CommentaireRevisionView commentaireRevisionView = e.ListView[e.ListView.Count - 1].Commentaire;
                if (commentaireRevisionView == null || string.IsNullOrEmpty(commentaireRevisionView.Libelle.RTFToText()))
                {
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// Supprimer les commentaires sans libellés. Les commentaires vides avec les dossiers PREST doivent être tous supprimé mais s'il y a des commentaires
        /// avec des libellés on doit supprimer juste les lignes vides mais ne pas supprimer les commentaires avec des libellés
        /// </summary>
        /// <param name="commentairesCompteUI"></param>
        public static CommentairesCompteUI SupprimerLesCommentairesVides(CommentairesCompteUI commentairesCompteUI)
        {
            List<CompteCommentairePeriode> listCommentairePresent;
            if (commentairesCompteUI.EstPrest)
            {
                listCommentairePresent = commentairesCompteUI.ListeCommentaire.Where(x => x.Commentaire.EstCommentaireClient != true).ToList();
            }
            else
            {
                listCommentairePresent = commentairesCompteUI.ListeCommentaire.Where(x => x.Commentaire.EstCommentaireClient == true).ToList();
            }
            listCommentairePresent = listCommentairePresent.OrderBy(x => x.Commentaire.NoOrdre).ToList();

            var countList = listCommentairePresent.Count;
            int noOrdre = 1;
            for (int i = 0; i < countList; i++)
            {
                if (string.IsNullOrEmpty(listCommentairePresent[i].Commentaire.Libelle.RTFToText()))
                {
                    listCommentairePresent.RemoveAt(i);
                    i--;
                    countList--;
                }
                else
                {
                    listCommentairePresent[i].Commentaire.NoOrdre = noOrdre;
                    noOrdre += 1;
                }
            }

            if (commentairesCompteUI.EstPrest)
            {
                commentairesCompteUI.ListeCommentaire.RemoveWhere(x => x.Commentaire.EstCommentaireClient != true);
            }
            else
            {
                commentairesCompteUI.ListeCommentaire.Clear();
            }
            commentairesCompteUI.ListeCommentaire.AddRange(listCommentairePresent);
      
            return commentairesCompteUI;
        }

        /// <summary>
        /// Change l'état filter pour la liste des commentaires, l'état true affiche tout les commentaires sinon affiche que les commentaires non client
        /// </summary>
        /// <param name="sender">CommentaireRevisionView</param>
        /// <param name="e">InputPropertyEventArgs CommentaireRevisionView</param>
        private void EstAffCmtClientProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CommentairesCompteUI, CommentairesCompteUIView, bool> e)
        {
            if (e.EntityView.ListeCommentaire != null)
            {
                if (e.EntityView.ListeCommentaire.IsEditing)
                {
                    e.EntityView.ListeCommentaire.EndEdit();
                }
                e.EntityView.ListeCommentaire.Refresh();
                e.EntityView.ListeCommentaire.DataTotal.Clear();
                DeclarerDataTotals(e.EntityView.ListeCommentaire);
                e.EntityView.ListeCommentaire.InitTotals();
            }
        }

        /// <summary>
        /// Evénement permet de filter les commentaires compte, si le commentaire est client et EstAffCmtClient false n'affiche pas le commentaire sinon l'affiche
        /// </summary>
        /// <param name="sender">CompteCommentairePeriodeView</param>
        /// <param name="e">InputPropertyEventArgs CommentaireRevisionView</param>
        private void ListeCommentaireProperty_PreviewFilter(object sender, PreviewFilterEventArgs<CompteCommentairePeriodeView> e)
        {
            if (e.EntityView.Commentaire != null && !EstAffCmtClient)
            {
                if (EstPrest.Value)
                {
                    if (e.EntityView.Commentaire.EstCommentaireClient.Value)
                    {
                        e.Accept = false;
                    }
                }
            }
        }

        /// <summary>
        /// Evénement permet de supprimer le message de suppression des commentaires compte
        /// </summary>
        /// <param name="sender">EntitiesListPropertyDescriptor</param>
        /// <param name="e">DeleteRequestMessageEventArgs</param>
        private void ListeCommentaireProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<CompteCommentairePeriodeView> e)
        {
            e.Message = string.Empty;
        }

        private void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CommentaireRevision, CommentaireRevisionView, string> e)
        {
            if (e.OldValue != null)
            {
                if (!e.OldValue.Equals(e.CurrentValue))
                {
                    e.EntityView.Entity.DateDerniereModif = DateTime.Now;
                    e.EntityView.Entity.DerniereModifPar = EntreeComptaUIContext.GetContext(Module).CodeCollaborateur;
                }
            }
            else
            {
                e.EntityView.Entity.DateDerniereModif = DateTime.Now;
                e.EntityView.Entity.DerniereModifPar = EntreeComptaUIContext.GetContext(Module).CodeCollaborateur;
            }
        }

        #endregion

        #region Fonctions

        #region InsertItem

        /// <summary>
        /// Evénement d'insertion d'une ligne de commentaire dans le tableau des commentaires
        /// Il réinitialise le tri des commentaires
        /// </summary>
        /// <param name="sender">ListPropertyDescriptor</param>
        /// <param name="e">ListViewPropertyEventArgs<CompteCommentairePeriodeView></param>
        private void ListeCommentaireProperty_InsertItem(object sender, InsertItemEventArgs<CompteCommentairePeriodeView> e)
        {
            e.ListView.SortDescriptions.Clear();
            this.TrierCommentaire(e.ListView);
        }

        #endregion

        #region DeleteItem
        /// <summary>
        /// Evénement de suppression d'un  ou plusieurs commentaire
        /// </summary>
        /// <param name="sender">CommentaireRevisionView</param>
        /// <param name="e">DeleteItemsEventArgs<CompteCommentairePeriodeView></param>
        private void ListeCommentaireProperty_DeleteItems(object sender, DeleteItemsEventArgs<CompteCommentairePeriodeView> e)
        {
            if (e.DeleteItems[0].Commentaire.DroitSaisie != RightType.ReadOnly && e.DeleteItems.Count == 1)
            {
                int noOrdreItemSupprime = e.DeleteItems[0].Commentaire.NoOrdre.Value;
                foreach (CompteCommentairePeriode commentaire in Entity.ListeCommentaire)
                {
                    if (commentaire.Commentaire.NoOrdre > noOrdreItemSupprime)
                    {
                        commentaire.Commentaire.NoOrdre = commentaire.Commentaire.NoOrdre - 1;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Méthode permet de set une valeur NoOrdre dès qu'on ajoute un commentaire
        /// </summary>
        /// <param name="sender">CompteCommentairePeriodeView</param>
        /// <param name="e">CompteCommentairePeriode, CompteCommentairePeriodeView</param>
        private void CompteCommentairePeriodeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteCommentairePeriode, CompteCommentairePeriodeView> e)
        {
            e.NewEntity.Commentaire = CommentaireRules.CreationCommentaire(EntreeComptaUIContext.GetContext(Module).DossierId, EntreeComptaUIContext.GetContext(Module).CodeCollaborateur,
                ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Dossier);

            if (EstPrest.Value)
            {
                e.NewEntity.Commentaire.NoOrdre = ListeCommentaire.Count(p => p.Commentaire.EstCommentaireClient == false);
            }
            else
            {
                e.NewEntity.Commentaire.NoOrdre = ListeCommentaire.Count; 
            }
            
            e.NewEntity.CompteId = CompteId.GetValueOrDefault();
            e.NewEntity.PeriodeId = PeriodeId;
        }
        #endregion

        /// <summary>
        /// Méthode permet de déplacer un commentaire de haut en bas et de bas en haut au niveau du tableau des commentaires
        /// </summary>
        /// <param name="pas"></param>
        internal void DeplacerCommentaire(short pas)
        {
            if(Module is ICtrlCommentaire && !(Module as ICtrlCommentaire).ControlerDeplacementCommentaireAutorise())
            {
                return;
            }
            if (ListeCommentaire.CurrentItem == null)
            {
                return;
            }

            // Droit readonly
            if (ListeCommentaire.CurrentItem.Commentaire.DroitSaisie == RightType.ReadOnly ||
                DroitSaisieCptCommentaire == RightType.ReadOnly)
            {
                return;
            }

            if (ListeCommentaire.CurrentItem.IsEditing)
            {
                // on sauvegarde la modification
                if (!ListeCommentaire.CurrentItem.Validate(CultureInfo.CurrentUICulture))
                {
                    // la modification est invalide
                    // on ne fait rien
                    return;
                }

                // on sauvegarde la modification
                ListeCommentaire.CurrentItem.EndEdit();

                // ça permet d'éviter la plantage si la ligne courante est présente :
                // Cela est du au fait que les commentaires ont été enregistrées (cas de saisie périodique) donc après l'enreg, l'utilisateur ne peut plus se déplacer car
                // le commentaire n'a plus d'Etat
                if (ListeCommentaire.CurrentItem == null)
                    return;

            }

            int nbItem = ListeCommentaire.Count;
            if (nbItem > 1 && ListeCommentaire.CurrentItem.Commentaire.DroitSaisie != RightType.ReadOnly)
            {
                int position = ListeCommentaire.CurrentItem.Commentaire.NoOrdre.Value;
                if (System.Math.Abs(pas) == 1 && pas < nbItem && (pas > 0 ? position < nbItem : position > 1))
                {

                    CompteCommentairePeriodeView commentaire1 = ListeCommentaire.Where(commentaire => commentaire.Commentaire.NoOrdre == position + pas).FirstOrDefault();
                    if (commentaire1 != null && commentaire1.Commentaire.DroitSaisie != RightType.ReadOnly)
                    {
                        commentaire1.Commentaire.BeginEdit();
                        commentaire1.Commentaire.NoOrdre = commentaire1.Commentaire.NoOrdre - pas;
                        commentaire1.Commentaire.Validate(CultureInfo.CurrentUICulture);

                        ListeCommentaire.CurrentItem.Commentaire.BeginEdit();
                        ListeCommentaire.CurrentItem.Commentaire.NoOrdre = ListeCommentaire.CurrentItem.Commentaire.NoOrdre + pas;
                        ListeCommentaire.CurrentItem.Commentaire.Validate(CultureInfo.CurrentUICulture);

                        ListeCommentaire.EndEdit();
                        ListeCommentaire.Refresh();
                        ListeCommentaire.BeginEdit();
                    }
                }

            }
        }

        /// <summary>
        /// L'utilisateur a appuyé sur le bouton PMoins1
        /// </summary>
        /// <param name="commentaireCompteUIView"></param>
        internal void AfficherModalePmoins1(CommentairesCompteUIView commentaireCompteUIView)
        {
            if (commentaireCompteUIView.VisibiliteCmdPMoins1 == Visibility.Visible)
            {
                ContentControlFormatState fmtStateLayout = null;
                if (commentaireCompteUIView.Module is ICtrlCommentaire)
                {
                    fmtStateLayout = (commentaireCompteUIView.Module as ICtrlCommentaire).CtrlFormatState();
                    PeriodeTravailPmoins1 = (commentaireCompteUIView.Module as ICtrlCommentaire).DonnerPeriodePmoins1();
                    if (PeriodeTravailPmoins1 == null)
                    {
                        DialogBox.Warning(ApplicationResources.Instance.GetString( "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.PeriodeTravailNonTrouvee" ), MessageBoxButton.OK );
                        return;
                    }
                    /*Chargement du PMoins1*/
                    BusinessResult<ParamCommentaireModale> result = ConsultationBalanceUIRules.ChargementViewCommentairePrec(commentaireCompteUIView, commentaireCompteUIView.Entity, false, commentaireCompteUIView.PeriodeTravailPmoins1, fmtStateLayout,
                        EntreeComptaUIContext.GetContext(Module).DossierId);
                    if (!commentaireCompteUIView.CheckBusinessResult(result)) return;

                    CommentairePeriodePrecedenteFormProxy.Instance.ShowDialog(result.Value, DialogHostButton.OK);
                }
            }
        }

        /// <summary>
        /// Evénement permet d'afficher le modal pO et PF
        /// </summary>
        /// <param name="commentaireCompteUIView"></param>
        internal void AfficherModalePeriodeExercice(CommentairesCompteUIView commentaireCompteUIView)
        {
            if (commentaireCompteUIView.VisibilityCmtExo == Visibility.Visible)
            {
                if (!commentaireCompteUIView.EstModale.GetValueOrDefault())
                {
                    ContentControlFormatState fmtStateLayout = null;
                    if (commentaireCompteUIView.Module is ICtrlCommentaire)
                    {
                         fmtStateLayout = (commentaireCompteUIView.Module as ICtrlCommentaire).CtrlFormatState();
                    }
                    /*Chargement du PMoins1*/
                    BusinessResult<ParamCommentaireModale> result = ConsultationBalanceUIRules.ChargementViewCommentairePrec(commentaireCompteUIView, commentaireCompteUIView.Entity, true, null, fmtStateLayout,
                        EntreeComptaUIContext.GetContext(Module).DossierId);
                    if (!commentaireCompteUIView.CheckBusinessResult(result)) return;

                    CommentairePeriodePrecedenteFormProxy.Instance.ShowDialog(result.Value, DialogHostButton.OK);
                }
            }
        }


        /// <summary>
        /// Méthode permet de trier les commentaires selon client ou non et ensuite selon NoOrdre
        /// </summary>
        /// <param name="listCommentaire"></param>
        public void TrierCommentaire(ListView<CompteCommentairePeriodeView> listCommentaire)
        {
            if (IsEditing)
            {
                EndEdit();
            }

            using (ListeCommentaire.DeferRefresh())
            {
                listCommentaire.SortDescriptions.Add(new SortDescription(CompteCommentairePeriodeView.CommentaireProperty.Name + "." + CommentaireRevisionView.EstCommentaireClientProperty.Name, ListSortDirection.Ascending));
                listCommentaire.SortDescriptions.Add(new SortDescription(CompteCommentairePeriodeView.CommentaireProperty.Name + "." + CommentaireRevisionView.NoOrdreProperty.Name, ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Méthode permet d'initialiser la somme de la colonne des montants 
        /// </summary>
        /// <param name="listCommentaire"></param>
        public static void DeclarerDataTotals(ListView<CompteCommentairePeriodeView> listCommentaire)
        {
            if (listCommentaire != null)
            {
                if (listCommentaire.HasDataTotal)
                {
                    listCommentaire.DataTotal.Clear();
                }

                listCommentaire.DataTotal.AddSum(TotalCommentaireMontant,
                   CompteCommentairePeriodeView.CommentaireProperty.Name + "." + CommentaireRevisionView.MontantProperty.Name);
                listCommentaire.InitTotals();
            }
        }
        #region ViewCommand

        #region DeplacerVersLeBasCommand

        /// <summary>
        /// Représente la commande <see cref="DeplacerVersLeBasCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> DeplacerVersLeBasCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand DeplacerVersLeBasCommand
        {
            get { return GetValue(DeplacerVersLeBasCommandProperty); }
        }

        private static void DeplacerVersLeBasCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            e.EntityView.DeplacerCommentaire(+1);
        }
        #endregion

        #region DeplacerVersLeHautCommand

        /// <summary>
        /// Représente la commande <see cref="DeplacerVersLeHautCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> DeplacerVersLeHautCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand DeplacerVersLeHautCommand
        {
            get { return GetValue(DeplacerVersLeHautCommandProperty); }
        }

        private static void DeplacerVersLeHautCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            e.EntityView.DeplacerCommentaire(-1);
        }
        #endregion

        #region CalculatriceCommand

        /// <summary>
        /// Représente la commande <see cref="CalculatriceCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> CalculatriceCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand CalculatriceCommand
        {
            get { return GetValue(CalculatriceCommandProperty); }
        }

        private static void CalculatriceCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            /*NA*/
        }
        #endregion

        #region AjouterCommentaireCommand

        /// <summary>
        /// Représente la commande <see cref="AjouterCommentaireCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> AjouterCommentaireCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand AjouterCommentaireCommand
        {
            get { return GetValue(AjouterCommentaireCommandProperty); }
        }

        private static void AjouterCommentaireCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            if(e.EntityView.DroitSaisieCptCommentaire == RightType.Update)
            {
                e.EntityView.ListeCommentaire.Add();
            }
        }
        #endregion

        #region SupprimerCommentaireCommand

        /// <summary>
        /// Représente la commande <see cref="SupprimerCommentaireCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> SupprimerCommentaireCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand SupprimerCommentaireCommand
        {
            get { return GetValue(SupprimerCommentaireCommandProperty); }
        }

        private static void SupprimerCommentaireCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            if (e.EntityView.ListeCommentaire.CurrentItem != null
                && e.EntityView.ListeCommentaire.CurrentItem.Commentaire.DroitSaisie == RightType.Update
                && e.EntityView.DroitSaisieCptCommentaire == RightType.Update)
            {
                e.EntityView.ListeCommentaire.Remove(e.EntityView.ListeCommentaire.CurrentItem);
                e.EntityView.ListeCommentaire.Refresh();
            }
        }
        #endregion

        #region AfficherModalePmoins1Command

        /// <summary>
        /// Représente la commande <see cref="AfficherModalePmoins1Command"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> AfficherModalePmoins1CommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand AfficherModalePmoins1Command
        {
            get { return GetValue(AfficherModalePmoins1CommandProperty); }
        }

        private static void AfficherModalePmoins1CommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            e.EntityView.AfficherModalePmoins1(e.EntityView);
        }
        #endregion

        #region AfficherModalePeriodePrecCommand

        /// <summary>
        /// Représente la commande <see cref="AfficherModalePeriodePrecCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> AfficherModalePeriodePrecCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand AfficherModalePeriodePrecCommand
        {
            get { return GetValue(AfficherModalePeriodePrecCommandProperty); }
        }

        private static void AfficherModalePeriodePrecCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            e.EntityView.AfficherModalePeriodeExercice(e.EntityView);
        }
        #endregion

        #region AfficherCommentaireClientCommand

        /// <summary>
        /// Représente la commande <see cref="AfficherCommentaireClientCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> AfficherCommentaireClientCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand AfficherCommentaireClientCommand
        {
            get { return GetValue(AfficherCommentaireClientCommandProperty); }
        }

        private static void AfficherCommentaireClientCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            e.EntityView.EstAffCmtClient = !e.EntityView.EstAffCmtClient;
        }
        #endregion

        #region CopierCommentairesCommand

        /// <summary>
        /// Représente la commande <see cref="CopierCommentairesCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<CommentairesCompteUIView> CopierCommentairesCommandProperty;

        /// <summary>
        /// Obtient une Command.
        /// </summary>
        public ViewCommand CopierCommentairesCommand
        {
            get { return GetValue(CopierCommentairesCommandProperty); }
        }

        private static void CopierCommentairesCommandProperty_Execute( object sender, ViewCommandPropertyEventArgs<CommentairesCompteUIView> e)
        {
            ApplicationCommands.Copy.ExecuteIfCan();
        }
        #endregion

        #endregion


        #region EstMontantVisible

        /// <summary>
        /// Représente la propriété <see cref="EstMontantVisible"/>.
        /// </summary>
        public static readonly ViewValueProperty<CommentairesCompteUIView, Visibility> EstMontantVisibleProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstMontantVisible"/>.
        /// </summary>
        public Visibility EstMontantVisible
        {
            get { return this.GetValue(EstMontantVisibleProperty); }
            set { this.SetValue(EstMontantVisibleProperty, value); }
        }

        #endregion

        #region EstAffCmtClient

        /// <summary>
        /// Représente la propriété <see cref="EstAffCmtClient"/>.
        /// </summary>
        public static readonly ViewValueProperty<CommentairesCompteUIView, bool> EstAffCmtClientProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstAffCmtClient"/>.
        /// </summary>
        public bool EstAffCmtClient
        {
            get { return this.GetValue(EstAffCmtClientProperty); }
            set { this.SetValue(EstAffCmtClientProperty, value); }
        }

        #endregion

        #region EstMultiSelection
        /// <summary>
        /// Représente la propriété <see cref="EstMultiSelection"/>.
        /// </summary>
        public static readonly ViewValueProperty<CommentairesCompteUIView, bool> EstMultiSelectionProperty;

        /// <summary>
        /// Permet de savoir que la liste courante des comptes a une multi-selection
        /// </summary>
        public bool EstMultiSelection
        {
            get { return this.GetValue(EstMultiSelectionProperty); }
            set { this.SetValue(EstMultiSelectionProperty, value); }
        }
        #endregion

        #region DroitSaisieCpt

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DroitSaisieCptCommentaire"/>.
        /// </summary>
        [DependOn("ExerciceId")]
        [DependOn("PeriodeId")]
        [DependOn("EtatVisaSuperviseur")]
        [DependOn("EstMultiSelection")]
        public RightType DroitSaisieCptCommentaire
        {
            get
            {
                RightType droitSaisieCommentaire = RightType.Update;
                BusinessResult<Periode> result;
                /*On vérifie sur la période courante*/

                if (!PeriodeId.IsNullOrEmpty())
                {
                    result = ChargerPeriodeParId(EntreeComptaUIContext.GetContext(Module).DossierId, PeriodeId);
                    if (CheckBusinessResult(result))
                    {
                        if (result.Value != null)
                        {
                            if (result.Value.EtatPeriodeId == EtatPeriode.Close || (result.Value.PerioVisa != null && result.Value.PerioVisa.EtatVisaId == EtatVisa.Vise))
                            {
                                droitSaisieCommentaire = RightType.ReadOnly;
                            }
                        }
                    }
                }

                if (ExerciceId.IsNullOrEmpty())
                {
                    droitSaisieCommentaire = RightType.ReadOnly;
                }

                //Vérifier sur l'exercice
                result = Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.GetContext(Module).DossierId, ExerciceId);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    if (result.Value.EtatPeriodeId == EtatPeriode.Close)
                    {
                        droitSaisieCommentaire = RightType.ReadOnly;
                    }
                }
                
                if (EtatVisaSuperviseur.HasValue)
                {
                    if (EtatVisaSuperviseur.Value == EtatVisa.Vise)
                    {
                        droitSaisieCommentaire = RightType.ReadOnly;
                    }
                }

                if (EstMultiSelection)
                {
                    droitSaisieCommentaire = RightType.ReadOnly;
                }

                if (ListeCommentaire != null && ListeCommentaire.HasElement())
                {
                    foreach (CompteCommentairePeriodeView compteCommentairePeriodeView in ListeCommentaire)
                    {
                        compteCommentairePeriodeView.Commentaire.DroitSaisieColonne = droitSaisieCommentaire;
                    }
                }
                return droitSaisieCommentaire;
            }
        }
        #endregion

        #region Commandes

        #region VisibiliteCmdPMoins1

        /// <summary>
        /// Obtient la visibilité du command PMoins1
        /// </summary>
        [DependOn("PeriodeId")]
        [DependOn("EstModale")]
        public Visibility VisibiliteCmdPMoins1
        {
            get
            {
                if (!PeriodeId.IsNullOrEmpty())
                {
                    if (!(EstModale.GetValueOrDefault()))
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Collapsed;
            }
        }
        #endregion

        #region VisibiliteCommande

        /// <summary>
        /// Obtient si la commande est visible
        /// </summary>
        [DependOn("DroitSaisieCptCommentaire")]
        public Visibility VisibiliteCommande
        {
            get
            {
                if (DroitSaisieCptCommentaire == RightType.Update)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        #endregion

        #region DroitCommentairePMoins1
        /// <summary>
        /// Obtient si la commande est visible
        /// </summary>
        [DependOn( "ExerciceId" )]
        [DependOn( "CompteId" )]
        [DependOn( "EstMultiSelection" )]
        public RightType DroitCommentairePMoins1
        {
            get
            {
                if (ExerciceId.IsNullOrEmpty() || CompteId.IsNullOrEmpty() || EstMultiSelection)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }
        #endregion

        #endregion

        #region VisibilityEstPrest

        /// <summary>
        /// Détermine si l'affichage est prest ou non
        /// </summary>
        [DependOn( "EstPrest" )]
        public Visibility VisibilityEstPrest
        {
            get
            {
                return EstPrest.Value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region EnTeteCommentaire

        /// <summary>
        /// Obtient l'en tête du commentaire avec le nombre de commentaires compte
        /// </summary>
        [DependOn("ListeCommentaire.FilteredCount")]
        public string EnTeteCommentaire
        {
            get
            {
                return ListeCommentaire != null ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl.Libelle") + " (" + ListeCommentaire.FilteredCount + ")" : string.Empty;
            }
        }
        #endregion

        #region EcartSolde

        /// <summary>
        /// Obtient la une chaine qui montre l'écart du solde avec le totale des montants
        /// </summary>
        [DependOn("ListeCommentaire.DataTotal.TotalCommentaireMontant")]
        public string EcartSolde
        {
            get
            {
                if (!EstModale.GetValueOrDefault())
                {
                    decimal montantTotal = 0;
                    if (ListeCommentaire != null)
                    {
                        montantTotal = ListeCommentaire.DataTotal.GetTotal(TotalCommentaireMontant).GetValueOrDefault();
                        montantTotal = -Solde.GetValueOrDefault() - montantTotal;
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl.EcartSoldeDuCompte") + " " + montantTotal.ToString(ComptaViewHelper.FormatTextMontantPositif, CultureInfo.CurrentCulture);
                    }
                }
                return string.Empty;
            }
        }
        #endregion

        #region PeriodeTravailPmoins1
        /// <summary>
        /// Période de travail P-1 de la période courante
        /// </summary>
        public PeriodeTravail PeriodeTravailPmoins1 { get; set; }
        #endregion

        #region VisibilityCmtExo

        /// <summary>
        /// Obtient la visibilité du modal PO et PF
        /// </summary>
        [DependOn("EstModale")]
        [DependOn("PeriodeId")]
        public Visibility VisibilityCmtExo
        {
            get
            {
                if( EstModale.GetValueOrDefault() || !PeriodeId.IsNullOrEmpty())
                {
                    BusinessResult<Periode> result = ChargerPeriodeParId( EntreeComptaUIContext.GetContext(Module).DossierId, PeriodeId );
                    if (CheckBusinessResult(result) && result.Value != null)
                    {
                        if (result.Value.EstSituation)
                        {
                            return Visibility.Visible;
                        }
                    }
                }
                return Visibility.Collapsed;
            }
        }
        #endregion

        #region VisibiliteNavigateurHorizontal

        /// <summary>
        /// Détermine si le navigateur horizontal (qui contient les boutons avance rapide arrière, déplacement vers la gauche ou droite) est visible.
        /// Si l'IUM est en mode modale : il est visible.
        /// </summary>
        [DependOn( "EstModale" )]
        public Visibility VisibiliteNavigateurHorizontal
        {
            get
            {
                return EstModale.GetValueOrDefault( true ) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region VisibiliteNavigateurVertical

        /// <summary>
        /// Détermine si le navigateur vertical (qui contient les boutons déplacement vers le bas ou le haut) est visible.
        /// Si l'IUM est affiché en mode modale : il n'est pas visible
        /// </summary>
        [DependOn("EstModale")]
        public Visibility VisibiliteNavigateurVertical
        {
            get
            {
                return EstModale.GetValueOrDefault(true) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #endregion

        #region VisibiliteColonneRevision

        /// <summary>
        /// Détermine si la colonne du suivi de révision est visible ou non
        /// Elle est visible lorsque l'IUM est appelée depuis l'écran de révision
        /// </summary>
        [DependOn("EstAppelDepuisEcranRevision")]
        public Visibility VisibiliteColonneRevision
        {
            get
            {
                return EstAppelDepuisEcranRevision.GetValueOrDefault(true) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion

        #region ChargerPeriodeExerciceHorsSituation
        /// <summary>
        /// Charger la période d'exercice
        /// </summary>
        /// <param name="dossierId"> Identifiant du dossier</param>
        /// <param name="exerciceId">Identiifiant de l'exercice</param>
        /// <returns>Renvoyer l'exercice selon le dossier</returns>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
            return Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);
        }
        #endregion
        #region ChargerPeriodeTravail

        /// <summary>
        /// Méthode permet de donner l'information sur la période de travail
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="typePeriodeTravail"></param>
        /// <returns></returns>
        public BusinessResult<PeriodeTravail> ChargerPeriodeTravail(Guid dossierId, TypePeriodeTravail typePeriodeTravail)
        {
            return Module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).DonnerPeriodeTravail(dossierId, typePeriodeTravail);
        }
        #endregion

        #region ChargerPeriodeParId

        public BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId)
        {
            return Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, periodeId); 
        }
        #endregion

        #region ChargerPeriodeParDtFin

        public BusinessResult<Periode> ChargerPeriodeParDtFin(Guid dossierId, DateTime dateFin)
        {
            return Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(dossierId, dateFin); 
        }
        #endregion

        #region Propriétés de l'entité

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CommentairesCompteUI, CommentairesCompteUIView> CommentairesCompteUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstModifiableProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?> CompteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid> PeriodeIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid> ExerciceIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, EtatVisa?> EtatVisaSuperviseurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?> IdFonctionnelBrancheProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?> BrancheIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstBrancheSupervisionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstAppelDepuisEcranRevisionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstModaleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, Guid?> PeriodeSituationIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CommentairesCompteUI, CommentairesCompteUIView, CompteCommentairePeriode, CompteCommentairePeriodeView> ListeCommentaireProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CommentairesCompteUI, CommentairesCompteUIView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> ListeCommentaireBrancheProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstAssocieIsareviseProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, bool?> EstPrestProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CommentairesCompteUI, CommentairesCompteUIView, decimal?> SoldeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiable
        {
            get { return this.GetValue(EstModifiableProperty); }
            set { this.SetValue(EstModifiableProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteId
        {
            get { return this.GetValue(CompteIdProperty); }
            set { this.SetValue(CompteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PeriodeId
        {
            get { return this.GetValue(PeriodeIdProperty); }
            set { this.SetValue(PeriodeIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return this.GetValue(ExerciceIdProperty); }
            set { this.SetValue(ExerciceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatVisa? EtatVisaSuperviseur
        {
            get { return this.GetValue(EtatVisaSuperviseurProperty); }
            set { this.SetValue(EtatVisaSuperviseurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnelBranche
        {
            get { return this.GetValue(IdFonctionnelBrancheProperty); }
            set { this.SetValue(IdFonctionnelBrancheProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? BrancheId
        {
            get { return this.GetValue(BrancheIdProperty); }
            set { this.SetValue(BrancheIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstBrancheSupervision
        {
            get { return this.GetValue(EstBrancheSupervisionProperty); }
            set { this.SetValue(EstBrancheSupervisionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAppelDepuisEcranRevision
        {
            get { return this.GetValue(EstAppelDepuisEcranRevisionProperty); }
            set { this.SetValue(EstAppelDepuisEcranRevisionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModale
        {
            get { return this.GetValue(EstModaleProperty); }
            set { this.SetValue(EstModaleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? PeriodeSituationId
        {
            get { return this.GetValue(PeriodeSituationIdProperty); }
            set { this.SetValue(PeriodeSituationIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CompteCommentairePeriodeView> ListeCommentaire
        {
            get { return this.GetValue(ListeCommentaireProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProgTrvPerioBrancheCommentaireView> ListeCommentaireBranche
        {
            get { return this.GetValue(ListeCommentaireBrancheProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAssocieIsarevise
        {
            get { return this.GetValue(EstAssocieIsareviseProperty); }
            set { this.SetValue(EstAssocieIsareviseProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstPrest
        {
            get { return this.GetValue(EstPrestProperty); }
            set { this.SetValue(EstPrestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Solde
        {
            get { return this.GetValue(SoldeProperty); }
            set { this.SetValue(SoldeProperty, value); }
        }

        #endregion
    }

    #endregion
}
