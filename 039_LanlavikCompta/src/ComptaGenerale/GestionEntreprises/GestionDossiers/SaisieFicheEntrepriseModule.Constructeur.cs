/*
 * Sets up the company record entry module when it is built: it creates the record tree, hooks the
 * manager's first-load and save events, and subscribes handlers to many property, list and
 * validation descriptors. Most of these descriptors are reached through the view types, such as
 * EntrepriseUIView.ListeAssocieProperty, not through this instance. So a handler reacts to that
 * property on any view of the type. The partner-list and participation-list filter flags start at
 * true before this instance attaches its Changed and Changing handlers. Bank details are checked
 * for duplicates only when they are new or have really changed.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
    using CoordonneeBancaire = Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.CoordonneeBancaire;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.EInvoicing.UI;
    using Lanlavik.EInvoicing.UIEntities;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using System;

    /// <summary>
    /// Module d'affichage de la fiche entreprise qui sera appelé depuis la liste des entreprises.
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region Propriétés
        #region CreerNouvelleEntrepriseCommand
        /// <summary>
        /// Read-only; the command object is stored under CreerNouvelleEntrepriseCommandProperty and
        /// obtained through GetValue.
        /// </summary>
        public ViewCommand CreerNouvelleEntrepriseCommand
        {
            get { return GetValue<ViewCommand>(CreerNouvelleEntrepriseCommandProperty); }
        }
        /// <summary>
        /// Static handler that ignores both sender and e, so the current record plays no part in
        /// what it does.
        /// </summary>
        private static void CreerNouvelleEntrepriseCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Builds the dossier initialisation command through LanceurInitDossier, passing null
            // as its argument, then executes it at once, again with null.
            LanceurInitDossier.CreerDelegateCommandInitDossierCommand(null).Execute(null);
        }


        #endregion
        #endregion Propriétés

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de type
        /// <see cref="SaisieFicheEntrepriseModule"/>.
        /// </summary>
        public SaisieFicheEntrepriseModule()
        {
            // The tree is created before any other setup step in the constructor.
            this.Arbre = new ArbreFicheEntreprise();
            // The first-load and save handlers are attached to this instance's own Manager.
            this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_FirstExecuted);
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
            FiscaliteEntrepriseUIView.CategorieRevenuProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, string>>(CategorieRevenuProperty_Changed);
            EntrepriseUIView.ListeAssocieProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<AssocieUIView>>(this.ListeAssocieProperty_PreviewFilter);
            EntrepriseUIView.ListeFilialeEtParticipationProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<FilialeEtParticipationEntrepriseUIView>>(this.ListeFilialeEtParticipationProperty_PreviewFilter);
            // Set before the handlers on the next two lines are attached by this instance, so
            // these handlers do not see this default value being set.
            this.VoirUniquementAssociesPresents = true;
            VoirUniquementAssociesPresentsProperty.Changed += VoirUniquementAssociesPresentsProperty_Changed;
            VoirUniquementAssociesPresentsProperty.Changing += VoirUniquementAssociesPresentsProperty_Changing;
            this.VoirUniquementParticipationsPresentes = true;
            VoirUniquementParticipationsPresentesProperty.Changed += VoirUniquementParticipationsPresentesProperty_Changed;
            VoirUniquementParticipationsPresentesProperty.Changing += VoirUniquementParticipationsPresentesProperty_Changing;
            EntrepriseUIView.ListePartenaireProperty.DeleteRequestMessage += ListePartenaireProperty_DeleteRequestMessage;
            AssocieComplementsUIView.SignataireProperty.Changed += this.SignataireProperty_Changed;
            EntrepriseUIView.ListeAssocieProperty.PreviewDeleteItems += ListeAssocieProperty_PreviewDeleteItems;
            EntrepriseUIView.ListeAssocieProperty.PreviewAddItem += ListeAssocieProperty_PreviewAddItem;

            // The view setup helpers run only after all the descriptor subscriptions above are in
            // place.
            IdentificationEntrepriseView();

            EvenmentsCoordonneesView();

            ImmatriculationEntrepriseView();

            AdresseAssocieView();

            AssocieJuridiqueView();
            // Reached through a shared view instance rather than a property of this module.
            PlateformeInfosEntrepriseUIView.PlateformeInfosEntrepriseUIViewInstance.Initialized += PlateformeInfosEntrepriseUIViewInstance_Initialized;
            SaisieFicheEntrepriseModuleInstance.Validating += SaisieFicheEntrepriseModuleInstance_Validating;
            // Wires the bank details duplicate check below to the shared bank account view for
            // CoordonneeBancaire.
            CompteBancaireView<CoordonneeBancaire>.CompteBancaireViewInstance.Validating += CompteBancaireViewInstance_Validating;
            ComptabiliteEntrepriseUIView.EstDossierUtiliseComptabiliteProperty.Changed += EstDossierUtiliseComptabiliteProperty_Changed;
            ComptabiliteEntrepriseUIView.EstDossierUtiliseFacturationProperty.Changed += EstDossierUtiliseFacturationProperty_Changed;
        }

        #endregion

        #region CompteBancaireViewInstance_Validating
        /// <summary>
        /// Méthode qui permet de vérifier que les coordonnées bancaires saisies n'existent pas déjà 
        /// </summary>
        private void CompteBancaireViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>> e)
        {
            // Three cases: a new entry is always checked. An edited entry is checked only if it
            // differs from its original. An entry that is neither being added nor modified is not
            // checked.
            if (!e.EntityView.IsAdding)
            {
                // CompteBancaireComparer compares the stored Entity with the edited
                // UpdatingEntity, so saving unchanged details does not flag the record as its own
                // duplicate.
                if (e.EntityView.IsModifying && !CompteBancaireComparer.Equals(e.EntityView.Entity, e.EntityView.UpdatingEntity))
                {
                    ExisteDoublonCoordonneesBancaires(e);
                }

            }
            else
            {
                ExisteDoublonCoordonneesBancaires(e);
            }

        }
        #endregion CompteBancaireViewInstance_Validating
    }
}
