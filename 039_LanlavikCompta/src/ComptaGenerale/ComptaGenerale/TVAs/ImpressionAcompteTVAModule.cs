/*
 * Prepares the print of one VAT instalment (AcompteTVA) belonging to a VAT declaration.
 * OnInitialized registers the module as owner of the EditionModule. The context then arrives
 * through InitialiserContexte, which validates the instalment and the declaration.
 * ChargerImpressionAcompteTVA then sets CurrentEntity and asks EditionModule to set up the
 * ImpressionAcompteTVA report for a one-day range on the instalment date. Editions are initialized
 * only when the UtiliserValeursClient parameter context is created successfully.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ControleTVA;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Progiciel.Services;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class ImpressionAcompteTVAModule : UIItemModule<ImpressionAcompteTVAUI, ImpressionAcompteTVAUIView>,
        IContexteInitialiseur<ContexteAcompteTVA>, IEditionModule
    {
        /// <summary>
        /// Resolved through InstanceFor on each access rather than kept in a field.
        /// </summary>
        public EditionModule EditionModule
        {
            get { return this.InstanceFor(EditionModule.Description); }
        }

        public ImpressionAcompteTVAModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
        }

        #region Validation forms
        private bool _testUiFormProxy;
        /// <summary>
        /// Set by the form's proxy test hook; when true, InitialiserContexte ignores the context
        /// entirely.
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return this._testUiFormProxy;
            }
            set
            {
                this._testUiFormProxy = value;
            }
        }
        #endregion

        #region Evenements du Module

        public override void OnInitialized()
        {
            // Base initialization runs first, and only afterwards is this module registered as
            // owner of the EditionModule that ChargerImpressionAcompteTVA later uses.
            base.OnInitialized();
            // Le module est initialisé
            this.EditionModule.InitializeModuleOwner(this);
        }

        #endregion

        #region Gestion du contexte
        /// <summary>
        /// Every check throws ArgumentNullException naming contexte, including the checks on empty
        /// ids and on the link between instalment and declaration. For example,
        /// AcompteTVA.DeclTVAId = A with DeclarationTVA.Id = B fails, while equal non-empty ids go
        /// on to loading.
        /// </summary>
        public void InitialiserContexte(ContexteAcompteTVA contexte)
        {
            // In proxy test mode no validation happens, so even a null contexte is accepted.
            if (this.TestUiFormProxy == true)
                return;

            if (contexte == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.DeclarationTVA == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.DeclarationTVA.Id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.AcompteTVA == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.AcompteTVA.Id.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.AcompteTVA.DeclTVAId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            // Ties the instalment to the declaration passed with it, so the printed instalment
            // belongs to that declaration.
            if (contexte.Parametre.AcompteTVA.DeclTVAId.Equals(contexte.Parametre.DeclarationTVA.Id) == false)
            {
                throw new ArgumentNullException("contexte", "ImpressionAcompteTVAModule.InitialiserContexte");
            }

            this.ChargerImpressionAcompteTVA(contexte.Parametre.AcompteTVA, contexte.Parametre.DeclarationTVA);

        }
        #endregion

        /// <summary>
        /// Nothing is reloaded from a service here; the entity is built directly from the objects
        /// supplied by the context.
        /// </summary>
        private void ChargerImpressionAcompteTVA(AcompteTVA acompteTVA, DeclarationTVA declarationTVA)
        {
            // préparation des données pour l'entité à afficher
            this.CurrentEntity = new ImpressionAcompteTVAUI() { DeclarationTVA = declarationTVA, AcompteTVA = acompteTVA };

            // INITIALISER L'EDITION
            FiltresEditionUI filtre = new FiltresEditionUI
            {
                DomaineId = Progiciel.ServiceModel.ClientContext.Current.DomainId,
                DossierId = acompteTVA.DossierId,
                DateDebutN = acompteTVA.DtAcompte,
                DateFinN = acompteTVA.DtAcompte,
                ClasseEcriture = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.E,
                GestionExtraComptable = false
            };
            // The criteria object stays empty and the range comes from filtre. Start and end both
            // equal DtAcompte, so an instalment dated D prints the range D to D.
            CriteresEditionTVA critereTVA = new CriteresEditionTVA();
            
            // The VAT working context is built from the domain, the dossier and the filter end
            // date. If creating it fails, CheckBusinessResult handles the failure and
            // InitialiserEditions is skipped, leaving CurrentEntity set but no edition
            // initialized.
            BusinessResult<UtiliserValeursClient> resultContexteValeur = UtiliserValeursClient.Creer(DonneesParametreesTVARules.ContexteTravailTva(filtre.DomaineId, filtre.DossierId, filtre.DateFinN));
            if (this.CheckBusinessResult(resultContexteValeur) == true)
            {
                this.EditionModule.InitialiserEditions(TypeEtat.ImpressionAcompteTVA, critereTVA, filtre, resultContexteValeur.Value, true);
            }
        }

        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return base.InstanceFor(ExerciceDataProvider.Description); }
        }

    }
}
