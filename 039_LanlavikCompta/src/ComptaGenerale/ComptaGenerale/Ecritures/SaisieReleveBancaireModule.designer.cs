using System;
using System.Collections.Generic;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        static SaisieReleveBancaireModule()
        {
            SaisieReleveBancaireModuleInstance = new EntityInstanceProperty<SaisieReleveBancaireModule>();

            ImporterReleveBancaireCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ImporterReleveBancaireCommand",
                ImporterReleveBancaireCommandProperty_Execute);

            ImporterReleveBancaireAutoCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ImporterReleveBancaireAutoCommand",
                ImporterReleveBancaireAutoCommandProperty_Execute);

            ReconnaissanceAutomatiqueCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ReconnaissanceAutomatiqueCommand",
                ReconnaissanceAutomatiqueCommandProperty_Execute,
                ReconnaissanceAutomatiqueCommandProperty_CanExecute);

            EpurerRelevesCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "EpurerRelevesCommand",
                EpurerRelevesCommandProperty_Execute,
                EpurerRelevesCommandProperty_CanExecute);

            IncrementerNoPieceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "IncrementerNoPieceCommand",
                IncrementerNoPieceCommandProperty_Execute,
                IncrementerNoPieceCommandProperty_CanExecute,
                new ExtendedKeyGesture(Key.F7, ModifierKeys.Control));

            GenererNoPieceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "GenererNoPieceCommand",
                GenererNoPieceCommandProperty_Execute,
                GenererNoPieceCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit,
                new ExtendedKeyGesture(Key.F12, ModifierKeys.Control));

            DetecterDoublonsCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "DetecterDoublonsCommand",
                DetecterDoublonsCommandProperty_Execute,
                DetecterDoublonsCommandProperty_CanExecute);

            AppliquerFiltreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "AppliquerFiltreCommand",
                AppliquerFiltreCommandProperty_Execute,
                new ExtendedKeyGesture(Key.F5),
                new ExtendedKeyGesture(Key.Return));

            EffacerFiltreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "EffacerFiltreCommand",
                EffacerFiltreCommandProperty_Execute,
                EffacerFiltreCommandProperty_CanExecute);

            GenererEcritureCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "GenererEcritureCommand",
                GenererEcritureCommandProperty_Execute,
                GenererEcritureCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

            EstGenerationRealiseeProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, bool>("EstGenerationRealisee");

            ValiderOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ValiderOperationCommand",
                ValiderOperationCommandProperty_Execute,
                ValiderOperationCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit,
                new ExtendedKeyGesture(Key.M, ModifierKeys.Control));

            DevaliderOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "DevaliderOperationCommand",
                DevaliderOperationCommandProperty_Execute,
                new ExtendedKeyGesture(Key.N, ModifierKeys.Control));

            FusionnerOperationsCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "FusionnerOperationsCommand",
                FusionnerOperationsCommandProperty_Execute,
                FusionnerOperationsCommandProperty_CanExecute);

            EclaterOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "EclaterOperationCommand",
                EclaterOperationCommandProperty_Execute,
                EclaterOperationCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit,
                new ExtendedKeyGesture(Key.E, ModifierKeys.Control));

            OuvrirGrandLivreCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirGrandLivreCommand",
                OuvrirGrandLivreCommandProperty_Execute,
                new ExtendedKeyGesture(Key.F9));

            OuvrirJournalViaRaccourciCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirJournalViaRaccourciCommand",
                OuvrirJournalViaRaccourciCommandProperty_Execute);

            OuvrirJournalCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirJournalCommand",
                OuvrirJournalCommandProperty_Execute);

            OuvrirBalanceCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirBalanceCommand",
                OuvrirBalanceCommandProperty_Execute);

            OuvrirBalanceParDefautCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirBalanceParDefautCommand",
                OuvrirBalanceParDefautCommandProperty_Execute);

            OuvrirRechercheEcrituresCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "OuvrirRechercheEcrituresCommand",
                OuvrirRechercheEcrituresCommandProperty_Execute);

            RecopieColonneCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "RecopieColonneCommand",
                RecopieColonneCommandProperty_Execute,
                RecopieColonneCommandProperty_CanExecute);

            RenvoiAuCollaboratifCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "RenvoiAuCollaboratifCommand",
                RenvoiAuCollaboratifCommandProperty_Execute,
                RenvoiAuCollaboratifCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

            RecupererLignesCollaboratifCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "RecupererLignesCollaboratifCommand",
                RecupererLignesCollaboratifCommandProperty_Execute,
                RecupererLignesCollaboratifCommandProperty_CanExecute);

            UtiliserModeleEcritureCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "UtiliserModeleEcritureCommand",
                UtiliserModeleEcritureCommandProperty_Execute,
                UtiliserModeleEcritureCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

            ChangerDossierCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ChangerDossierCommand",
                ChangerDossierCommandProperty_Execute,
                ChangerDossierCommandProperty_CanExecute);

            ChangementModeCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "ChangementModeCommand",
                ChangementModeCommandProperty_Execute);

            ChangementModeRightTypeProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, RightType>("ChangementModeRightType");

            EstFiltreDeplieProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, bool>("EstFiltreDeplie", ViewPropertyOptions.None);

            FiltreDateDebutProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, DateTime?>("FiltreDateDebut", null,
                    ViewPropertyOptions.None);

            FiltreDateFinProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, DateTime?>("FiltreDateFin", null,
                    ViewPropertyOptions.None);

            FiltreQueLibellePieceVideProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, bool>("FiltreQueLibellePieceVide", false,
                    ViewPropertyOptions.None);

            FiltreOperationsVisiblesProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, TypeVisibiliteOperationBancaire>(
                    "FiltreOperationsVisibles", TypeVisibiliteOperationBancaire.Toutes, ViewPropertyOptions.None);

            FiltreTypeOperationProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("FiltreTypeOperation",
                    ViewPropertyOptions.None);

            FiltreCategorieProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, TypeCategorieFiltreOperationBancaire>(
                    "FiltreCategorie", ViewPropertyOptions.None);

            ListeTypeOperationProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, List<TypeOperation>>("ListeTypeOperation");

            AfficherAvertissementFiltresProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, DataInformationBlockDisplayMode>(
                    "AfficherAvertissementFiltres");

            SoldeBanqueProperty = new ViewValueProperty<SaisieReleveBancaireModule, decimal>("SoldeBanque");

            DateImportDernierReleveProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("DateImportDernierReleve");

            NbOperationsDernierReleveProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("NbOperationsDernierReleve");

            ProvenanceDernierReleveProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("ProvenanceDernierReleve");

            InfosDernierReleveRightTypeProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, RightType>("InfosDernierReleveRightType");

            AccesQualifReleveBancaireCollaboratifRightTypeProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, RightType>(
                    "AccesQualifReleveBancaireCollaboratifRightType");

            AfficherImportReleveBancaireAutoProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, bool>("AfficherImportReleveBancaireAuto");

            LibelleSoldeBanqueProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("LibelleSoldeBanque");

            SoldeSelectionProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, string>("SoldeSelection", "",
                    ViewPropertyOptions.None);

            VentilerOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "VentilerOperationCommand",
                VentilerOperationCommandProperty_Execute,
                VentilerOperationCommandProperty_CanExecute);

            DeventilerOperationCommandProperty = new ViewCommandProperty<SaisieReleveBancaireModule>(
                "DeventilerOperationCommand",
                DeventilerOperationCommandProperty_Execute,
                DeventilerOperationCommandProperty_CanExecute);

            ColonneFocusProperty =
                new ViewValueProperty<SaisieReleveBancaireModule, NomColonneFocus>("ColonneFocus");

            ((ValuePropertyDescriptor<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule, string>)FiltreTypeOperationProperty).IsNullable = false;

            ((EntityInstanceProperty<ListOfEntities<EcritureUI>, SaisieReleveBancaireModule>)SaisieReleveBancaireModuleInstance).Initialized +=
                SaisieReleveBancaireModuleInstance_Initialized;
        }
    }
}
