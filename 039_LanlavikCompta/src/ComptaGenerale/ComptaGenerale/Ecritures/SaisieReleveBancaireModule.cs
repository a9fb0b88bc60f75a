using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Lanlavik.Rights;
using Lanlavik.Windows.Input;
using Microsoft.Win32;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de saisie des re-conciliations avec les relevés bancaires.
    /// </summary>
    [Guid("E3382931-C1CF-44E8-9555-D2EF4C785B8F")]
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Instance du module.
        /// </summary>
        public static readonly EntityInstanceProperty<SaisieReleveBancaireModule> SaisieReleveBancaireModuleInstance = new EntityInstanceProperty<SaisieReleveBancaireModule>();

        /// <summary>
        /// Filtre d'exercice pour la gestion de droit.
        /// </summary>
        public static FiltreExercice FiltreDateExercice
        {
            get
            {
                // A new filter is built on every access, always from the default context's
                // dossier.
                return new FiltreExercice
                {
                    DossierId = Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
                };
            }
        }

        #region IFournisseurDonneesExercice
        /// <summary>
        /// Retrouver l'exercice en fonction de la date exercice
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            // The lookup uses FiltreDateExercice rather than the filter passed in.
            return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(FiltreDateExercice, dateExo);
        }

        /// <summary>
        /// Charge l'exercice du dossier à partir de son identifiant
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParId(dossierId, exerciceId);
        }
        #endregion IFournisseurDonneesExercice

        #region commande ImporterReleveBancaire
        /// <summary>
        /// Commande de lancement de l'IHM de l'import de relevé bancaire.
        /// </summary>
        public ViewCommand ImporterReleveBancaireCommand { get { return GetValue(ImporterReleveBancaireCommandProperty); } }
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ImporterReleveBancaireCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true)
        {
        };

        private static void ImporterReleveBancaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            //Sauvegarde des données
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                return;
            }

            //Afficher Formulaire
            if (SaisieImportManuelReleveBancaireFormProxy.Instance.ShowDialog() == DialogResult.Yes)
            {
                //Rafraichir les données
                e.EntityView.ActualiserInformationCompteCourant();
                e.EntityView.ChargerEcritures();
            }
        }

        /// <summary>
        /// Actualise les informations du compte courant 
        /// </summary>
        private void ActualiserInformationCompteCourant()
        {
            // The cache is cleared before the current account is initialised, so the
            // initialisation reads account-to-bank links as they stand after an import rather than
            // cached ones.
            InvaliderCacheLienCompteCompteBancaire();
            InitialiserCompteIdCourant();
        }

        /// <summary>
        /// Invalider le cache sur les comptes bancaires associés aux comptes comptables
        /// </summary>
        private void InvaliderCacheLienCompteCompteBancaire()
        {
            InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description).InvaliderCache();
        }
        #endregion commande ImporterReleveBancaire

        /// <summary>
        /// Commande de lancement de l'import du relevé bancaire automatique
        /// </summary>
        public ViewCommand ImporterReleveBancaireAutoCommand { get { return GetValue(ImporterReleveBancaireAutoCommandProperty); } }
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ImporterReleveBancaireAutoCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true)
        {
        };

        private static void ImporterReleveBancaireAutoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            Wait.ShowWaitStatus();

            // Pending edits must be saved before the import. If the save fails, the command stops
            // here.
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                return;
            }

            var btr = ServiceProviderHelper<IReleveBancaireTamponService>.Instance.ImporterRelevesDepuisPlateforme(e.EntityView.DossierCourant.Id);

            if (btr.HasViolations())
            {
                // A platform connection failure is shown to the user as information only.
                var warningConnect = btr.AllWarnings().FirstOrDefault(bw => bw.ErrorKind == COBusinessErrorKinds.Echanges.Plateforme.ConnectFailure);
                if (warningConnect != null)
                {
                    DialogBox.ShowInformation(warningConnect.Message);
                    // The connection warning is then removed from the result, so the check below
                    // does not report it a second time. Any other violation is still checked
                    // there.
                    btr.Clear(COBusinessErrorKinds.Echanges.Plateforme.ConnectFailure);
                }
            }
           

            // Accounts and entries are refreshed only when the result passes the check.
            if (e.EntityView.CheckBusinessResult(btr))
            {
                // A null value means the platform returned nothing to import, so only an
                // information message is shown.
                if (btr.Value.HasValue)
                {
                    AfficherRapportTraitementImportRB(btr.Value.Value);
                }
                else
                {
                    DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ImportReleveBancaireAutoVide"));
                }

                // The account is refreshed before the entries are reloaded, following the same
                // order as the manual import.
                e.EntityView.ActualiserInformationCompteCourant();
                e.EntityView.ChargerEcritures();
            }
        }

        /// <summary>
        /// Props pour la gestion de droit du champs date de l'exercice
        /// </summary>
        protected Dossier DossierCourant
        {
            get
            {
                // The dossier is loaded lazily and cached only on success. A failed load returns
                // null, and the next access tries again.
                if (_dossierCourant == null)
                {
                    var dossierCourant = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.GetContext(this).DossierId);
                    if (dossierCourant.IsSuccess)
                    {
                        _dossierCourant = dossierCourant.Value;
                    }
                }

                return _dossierCourant;
            }

        }
        private Dossier _dossierCourant = null;

        #region commande DétecterDoublons

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> DetecterDoublonsCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true) 
        {
        };

        #endregion commande DétecterDoublons

        #region commande ReconnaissanceAutomatique
        /// <summary>
        /// Commande de lancement de l'IHM de reconnaissance automatique des écritures.
        /// </summary>
        [DependOn(nameof(AfficherAvertissementFiltres))]
        public ViewCommand ReconnaissanceAutomatiqueCommand { get { return GetValue(ReconnaissanceAutomatiqueCommandProperty); } }
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ReconnaissanceAutomatiqueCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true)
        {
        };

        private static void ReconnaissanceAutomatiqueCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // The fiscal year is loaded each time the command state is evaluated. Load errors are
            // reported through CheckBusinessResult.
            var exercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId);
            e.EntityView.CheckBusinessResult(exercice);

            if (exercice.IsSuccess && exercice.Value != null)
            {
                // Only an open fiscal year enables the command. If the year cannot be loaded,
                // CanExecute keeps the value it already had.
                e.CanExecute = (exercice.Value.EtatExerciceId == EtatExercice.Ouvert);
            }
            // The command is also disabled while the filter warning is shown. The DependOn
            // attribute makes the state re-evaluate when that warning changes.
            e.CanExecute = e.CanExecute && (e.EntityView.AfficherAvertissementFiltres == DataInformationBlockDisplayMode.None);
        }
       
        #endregion commande ReconnaissanceAutomatique

        #region commande EpurerReleves
        /// <summary>
        /// Commande permettant d'épurer les relevés bancaires tampon. 
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> EpurerRelevesCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true) 
        {
        };
        #endregion commande EpurerReleves

        #region commande IncrementerNoPiece
        /// <summary>
        /// Commande permettant de redéfinir les numéros de pièce de la grille selon les lignes sélectionnées et le premier numéro de pièce sélectionné.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> IncrementerNoPieceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) 
        {
        };
		#endregion commande IncrementerNoPiece

		#region commande GenererNoPiece
		/// <summary>
		/// Commande permettant de redéfinir les numéros de pièce de la grille selon les lignes sélectionnées et un format par défaut.
		/// </summary>
		public static readonly ViewCommandProperty<SaisieReleveBancaireModule> GenererNoPieceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
        };
        #endregion commande GenererNoPiece

        #region commande AppliquerFiltre

        /// <summary>
        /// Commande d'application du filtre.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) 
        {
        };

        #endregion commande AppliquerFiltre

        #region commande EffacerFiltre

        /// <summary>
        /// Commande efface le filtre. 
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> EffacerFiltreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) 
        {
        };

        #endregion commande EffacerFiltre

        #region commande GénererEcriture

        /// <summary>
        /// Commande de génération d'écritures  
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> GenererEcritureCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
        };

        #endregion commande GénererEcriture

        #region commande Valider/Devalider

        /// <summary>
        /// A-t-on effectué une génération.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, bool> EstGenerationRealiseeProperty = new ViewValueProperty<SaisieReleveBancaireModule, bool>(false);

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ValiderOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true) 
        {
            InstanceFilters = new[] { AffaireInstanceFilter }
        };

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> DevaliderOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true)
        {
            InstanceFilters = new[] { AffaireInstanceFilter }
        };

        #endregion commande Valider/Devalider

        #region commande Fusionner

        /// <summary>
        /// Commande de fusion des opérations.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> FusionnerOperationsCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true);

        #endregion commande Fusionner

        #region commande Eclater

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> EclaterOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true)
        {
            InstanceFilters = new[] { AffaireInstanceFilter }
        };
        #endregion commande Eclater

        #region commandes CallGLWindow

        /// <summary>
        /// Commande Detail ouvrant le GD
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirGrandLivreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) { };

        #endregion commandes CallGLWindow

        #region commandes CallJournalWindow

        /// <summary>
        /// Commande ouvrant le journal via raccourci
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirJournalViaRaccourciCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) { };

        #endregion commandes CallJournalWindow

        #region commandes CallJournalWindow

        /// <summary>
        /// Commande Detail ouvrant le Journal
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirJournalCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) { };

        #endregion commandes CallJournalWindow

        #region commandes CallBalanceWindow

        /// <summary>
        /// Commande Detail ouvrant la balance
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirBalanceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) { };

        #endregion commandes CallBalanceWindow

        #region commandes OuvrirBalanceParDefaut

        /// <summary>
        /// Ouvre la balance via le migo
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirBalanceParDefautCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false)
        { };

        #endregion OuvrirBalanceParDefaut

        #region commandes OuvrirRechercheEcrituresCommand


        /// <summary>
        /// Commande Detail ouvrant la recherche d'écritures
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> OuvrirRechercheEcrituresCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) { };

        #endregion Command

        #region commande RecopieColonne

        /// <summary>
        /// Commande de recopie de la valeur de la colonne sélectionnée dans la grille puis applique le filtre.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> RecopieColonneCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(false) 
        {
        };

        #endregion commande RecopieColonne

        #region commande RenvoiAuCollaboratif

        /// <summary>
        /// Commande de d'envoi / renvoi des écritures au collaboratif
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> RenvoiAuCollaboratifCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
        };

        #endregion commande RenvoiAuCollaboratif

        #region commande RecupererLignesCollaboratif

        /// <summary>
        /// Commande de récupération des modifications du collaboratif
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> RecupererLignesCollaboratifCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
        };

        #endregion commande RecupererLignesCollaboratif

        #region commande UtiliserModeleEcriture

        /// <summary>
        /// Commande lancer la saisie dirigée avec un modèle d'écriture
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> UtiliserModeleEcritureCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
        };

        #endregion commande UtiliserModeleEcriture

        #region commande ChangerDossier

        /// <summary>
        /// Commande de changement de dossier.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ChangerDossierCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true) 
        {
        };

        #endregion commande ChangerDossier

        #region commande ChangementMode

        /// <summary>
        /// Commande d'écriture modifiée
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> ChangementModeCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
            needsTransaction: true,
            instanceFilters: new[] { AffaireInstanceFilter })
        {
            // This command is not offered in the designer and does not run as the default action.
            UsedInDesign = false,
            ExecuteByDefault = false
        };

        /// <summary>
        /// Droit pour le bouton de changement de mode
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, RightType> ChangementModeRightTypeProperty = new ViewValueProperty<SaisieReleveBancaireModule, RightType>();

        #endregion commande ChangementMode

        #region propriété Filtres

        /// <summary>
        /// Zone de sauvegarde du filtre sur le libellé avec pièce vide.
        /// </summary>
        private const string ZoneSvgQueLibPieceVide = "01QUELIBPIECEVIDE";

        /// <summary>
        /// Zone de sauvegarde du filtre sur les opérations visibles.
        /// </summary>
        private const string ZoneSvgOperationsVisibles = "02OPEVISI";

        /// <summary>
        /// Zone de sauvegarde du filtre sur le type d'opération.
        /// </summary>
        private const string ZoneSvgTypeOperation = "03TYPOPE";

        /// <summary>
        /// Zone de sauvegarde du filtre sur les codes vides ou nuls.
        /// </summary>
        private const string ZoneSvgQueCodeVideOuNul = "04QUECODEVIDEOUNUL";

        /// <summary>
        /// Zone de sauvegarde du filtre sur les catégories.
        /// </summary>
        private const string ZoneSvgCategories = "05CATEGOVISI";

            #region EstFiltreDeplieProperty

        /// <summary>
        /// Si le panneau du filtre doit être visible.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, bool> EstFiltreDeplieProperty = new ViewValueProperty<SaisieReleveBancaireModule, bool>();
            #endregion EstFiltreDeplieProperty

            #region FiltreDateDebutProperty

        /// <summary>
        /// Date début du filtre
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, DateTime?> FiltreDateDebutProperty = new ViewValueProperty<SaisieReleveBancaireModule, DateTime?>(s =>
        {
        });
            #endregion FiltreDateDebutProperty

            #region FiltreDateFinProperty

        /// <summary>
        /// Date fin du filtre
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, DateTime?> FiltreDateFinProperty = new ViewValueProperty<SaisieReleveBancaireModule, DateTime?>(s =>
        {
        });
            #endregion FiltreDateFinProperty

            #region FiltreQueLibellePieceVideProperty

        /// <summary>
        /// Filtre opérations contenant uniquement le libellé et non les pièces
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, bool> FiltreQueLibellePieceVideProperty = new ViewValueProperty<SaisieReleveBancaireModule, bool>();
            #endregion FiltreQueLibellePieceVideProperty

            #region FiltreOperationsVisiblesProperty

        /// <summary>
        /// Affichage d'operations (visibles ou non visibles)
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, TypeVisibiliteOperationBancaire> FiltreOperationsVisiblesProperty = new ViewValueProperty<SaisieReleveBancaireModule, TypeVisibiliteOperationBancaire>();
            #endregion FiltreOperationsVisiblesProperty 

            #region FiltreTypeOperationProperty

        /// <summary>
        /// Filtre sur les opérations ayant le type choisit dans le filtre
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, string> FiltreTypeOperationProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>();
            #endregion FiltreTypeOperationProperty

            #region FiltreCategorieProperty

        /// <summary>
        /// Filtre sur les opérations en fonction des leurs catégories
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, TypeCategorieFiltreOperationBancaire> FiltreCategorieProperty = new ViewValueProperty<SaisieReleveBancaireModule, TypeCategorieFiltreOperationBancaire>();
            #endregion FiltreCategorieProperty

            #region ListeTypeOperationProperty

        /// <summary>
        /// Propriété contenant la liste de tous les types d'opérations possibles + 1 élement vide
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, List<TypeOperation>> ListeTypeOperationProperty = new ViewValueProperty<SaisieReleveBancaireModule, List<TypeOperation>>();
            #endregion ListeTypeOperationProperty

            #region AfficherAvertissementFiltresProperty

        /// <summary>
        /// Observable qui indique si l'avertissement sur les filtres est visible
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, DataInformationBlockDisplayMode> AfficherAvertissementFiltresProperty = new ViewValueProperty<SaisieReleveBancaireModule, DataInformationBlockDisplayMode>();
            #endregion AfficherAvertissementFiltresProperty

            #region RightTypeProperty

        #endregion RightTypeProperty
        #endregion

        #region propriété relevé bancaire

            #region SoldeBanqueProperty

        /// <summary>
        /// Solde du relevé bancaire.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, decimal> SoldeBanqueProperty = new ViewValueProperty<SaisieReleveBancaireModule, decimal>(
            monitoredProperties: new PropertyDescriptionProviderSlim[]
            {
                HasChangesProperty
            },
            executor: dependencyProperties =>
            {
                // The result always mirrors SoldeBanque. Because HasChanges is monitored, this
                // runs again whenever pending changes appear or disappear.
                dependencyProperties.Result = dependencyProperties.View.SoldeBanque;

                // The balance is copied into the debit or credit field only while there are
                // unsaved changes and the entry is a simple statement.
                if (dependencyProperties.View.HasChanges)
                {
                    if (dependencyProperties.View.NatureEcriture==NatureEcriture.ReleveSimple)
                    {
						// TypeSoldeBanque decides which side receives the balance. Only one side
						// is written on each run.
						if (dependencyProperties.View.TypeSoldeBanque == TypeSolde.Debit)
                        {
                            dependencyProperties.View.DebitBanque = dependencyProperties.View.SoldeBanque;
                        }
                        else
                        {
                            dependencyProperties.View.CreditBanque = dependencyProperties.View.SoldeBanque;
                        }                        
                    }
                    
                }
            });

            #endregion SoldeBanqueProperty 

            #region DateImportDernierReleveProperty

        /// <summary>
        /// Date d'import du dernier relevé bancaire.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, string> DateImportDernierReleveProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>();

            #endregion DateImportDernierReleveProperty 

            #region NbOperationsDernierReleveProperty

        /// <summary>
        /// Nombre de lignes d'opération du dernier relevé bancaire.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule , string> NbOperationsDernierReleveProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>();

            #endregion NbOperationsDernierReleveProperty

            #region ProvenanceDernierReleveProperty

        /// <summary>
        /// Provenance des opérations bancaires du dernier relevé.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, string> ProvenanceDernierReleveProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>();

            #endregion ProvenanceDernierReleveProperty

            #region InfosDernierReleveRightTypeProperty

        /// <summary>
        /// RightType associé aux infos du dernier relevé.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, RightType> InfosDernierReleveRightTypeProperty = new ViewValueProperty<SaisieReleveBancaireModule, RightType>();

            #endregion InfosDernierReleveRightTypeProperty

            #region AccesQualifReleveBancaireCollaboratifRightTypeProperty

        /// <summary>
        /// RightType pour accéder à la qualification des lignes de relevés bancaires collaboratifs.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, RightType> AccesQualifReleveBancaireCollaboratifRightTypeProperty = new ViewValueProperty<SaisieReleveBancaireModule, RightType>();

            #endregion AccesQualifReleveBancaireCollaboratifRightTypeProperty

            #region AfficherImportReleveBancaireAutoProperty

            /// <summary>
            /// Props affichant le bouton de chargement des relevés tampons.
            /// </summary>
            public static readonly ViewValueProperty<SaisieReleveBancaireModule, bool> AfficherImportReleveBancaireAutoProperty = new ViewValueProperty<SaisieReleveBancaireModule, bool>()
            {
            };

            #endregion AfficherImportReleveBancaireAutoProperty

            #region LibelleSoldeBanqueProperty

            /// <summary>
            /// Solde de banque
            /// </summary>
            public static readonly ViewValueProperty<SaisieReleveBancaireModule, string> LibelleSoldeBanqueProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>();
            #endregion LibelleSoldeBanqueProperty

        #endregion

        #region SoldeSelectionProperty

        /// <summary>
        /// Solde de la sélection.
        /// </summary>
        public static readonly ViewValueProperty<SaisieReleveBancaireModule, string> SoldeSelectionProperty = new ViewValueProperty<SaisieReleveBancaireModule, string>(
            monitoredProperties: new PropertyDescriptionProviderSlim[]
            {
                LibelleSoldeBanqueProperty
            },
            executor: dependencyProperties =>
            {
                var soldeTotal = dependencyProperties.View.SoldeSelection;

                // Amounts whose absolute value falls below the threshold are shown as "0" followed
                // by the currency symbol, without formatting.
                bool isNumber = !(System.Math.Abs(soldeTotal) < dependencyProperties.View.precisionDevise);

                // The amount uses the "N" format with the currency precision. For example, with a
                // precision of 2, 1234.5 gives "1,234.50" in an English culture, followed by the
                // currency symbol.
                var solde = isNumber? soldeTotal.ToString("N" + dependencyProperties.View.precisionDevise) + " "+ dependencyProperties.View.EcrituresCriterion.Value.MonnaieCourante.Symbole:"0 "+ dependencyProperties.View.EcrituresCriterion.Value.MonnaieCourante.Symbole;

                // The text is built as "label : amount symbol". LibelleSoldeBanque is monitored,
                // so a change of label rebuilds it.
                dependencyProperties.Result = dependencyProperties.View.LibelleSoldeBanque+" : " + solde;
                // The input is refreshed so the bound field shows the new text at once.
                dependencyProperties.EntityPropertiesContainer.RefreshDataInput(dependencyProperties.SourceProperty);
            });

        #endregion SoldeSelectionProperty

        private RightType? _categorieRightType;

        /// <summary>
        /// Précision de la devise courante.
        /// </summary>
        private int? precisionDevise;

        #region récapitulation commande Fusionner ventil

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> VentilerOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true);

        /// <summary>
        /// Commandes du menu détails.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieReleveBancaireModule> DeventilerOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(true);

        #endregion récapitulation commande Fusionner ventil

        #region commandes Ventilation

        #endregion commandes Ventilation


        #region récapitulation commande Eclater

        #endregion récapitulation commande Eclater

        #region GrilleFocus

        /// <summary>
        /// Événement de changement du focus de la grille.
        /// </summary>
        public event EventHandler<FocusGrilleEventArgs> FocusGrilleChange;

        /// <summary>
        /// Événement de focus d'une colonne.
        /// </summary>
        public event EventHandler<FocusColonneEventArgs> FocusColonne;
        #endregion GrilleFocus

        /// <summary>
        /// Ressources SaisieReleveBancaire
        /// </summary>
        private const string RessourceReleveBancaire = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.";

		#region CONSTANTES

		/// <summary>
		/// The saved bank balance starts at zero until a balance is stored.
		/// </summary>
		private decimal soldeBanqueSauvegarde = 0;

		/// <summary>
		/// The saved balance type starts as Debit.
		/// </summary>
		private TypeSolde typeSoldeBanqueSauvegarde = TypeSolde.Debit;

        /// <summary>
        /// Nombre de plan comptable maximal génraré lors d'un clique sur le bouton générer écriture.
        /// </summary>
        private const int NbEcritureGeneree = 100; 
		#endregion
	}
}
