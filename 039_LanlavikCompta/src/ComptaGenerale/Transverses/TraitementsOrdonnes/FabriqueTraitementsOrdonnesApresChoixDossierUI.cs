/*
 * Builds the set of ordered steps that run after a dossier is chosen, adding UI-side steps on top
 * of those the base factory provides. AjouterTraitements first creates one
 * EntreeAppliInteropService, then lets the base class add its own steps, then registers each step
 * of this class under its position constant through a matching Creer method. Each creator passes
 * the same definition and notifier, an error behaviour chosen for that step, and, for some steps,
 * the shared interop service, the shared data object donneesPartagees, or both. The interop
 * service belongs to this factory, and disposing the factory disposes the single instance that
 * every step built with it received.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
    using CO.Res.Unlocalized;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
    using System;

    /// <summary>
    /// FabriqueTraitementsOrdonnesApresChoixDossier avec composant UI
    /// </summary>
    public class FabriqueTraitementsOrdonnesApresChoixDossierUI : FabriqueTraitementsOrdonnesApresChoixDossier, IDisposable
    {
        /// <summary>
        /// Single interop service instance handed to every step created with it. It is null until
        /// AjouterTraitements runs and null again after Dispose(true), and each run of
        /// AjouterTraitements replaces it with a new instance.
        /// </summary>
        private EntreeAppliInteropService _entreeAppliInteropService;

        /// <summary>
        /// Constructeur
        /// </summary>
        public FabriqueTraitementsOrdonnesApresChoixDossierUI()
        {
        }

        /// <inheritdoc/>
        protected override void AjouterTraitements()
        {
            // The field is set before the base steps and before any creator runs, so every creator
            // below that passes this field receives a non-null instance while this method runs.
            this._entreeAppliInteropService = new EntreeAppliInteropService();

            // The base steps are added first. Through virtual dispatch, any call the base makes to
            // CreerTraitementIntegrationFichiersRIB or CreerTraitementIntegrationFichiersBAN gets
            // the UI variants defined further down, not the base versions.
            base.AjouterTraitements();
            // Of the steps registered here, six are built with SortirApplication: EntreeDossier,
            // InitialisationSuiteEntreeDossier, DossierInitialisationAvantTraitementMAJ,
            // DossierMoulinettesModules, DossierMajDivers and FinEntreeDossier. Every other step
            // passes ContinuerAutresTraitements.
            this.AjouterTraitement(positionTraitementEntreeDossier, this.CreerTraitementEntreeDossier());
            this.AjouterTraitement(positionTraitementInitialisationSuiteEntreeDossier, this.CreerTraitementInitialisationSuiteEntreeDossier());
            this.AjouterTraitement(positionTraitementDossierInitialisationAvantTraitementMAJ, this.CreerTraitementDossierInitialisationAvantTraitementMAJ());
            this.AjouterTraitement(positionTraitementDossierFichiersStocksBellatroRuminant, this.CreerTraitementDossierFichiersStocksBellatroRuminant());
            this.AjouterTraitement(positionTraitementDossierFichiersInterface, this.CreerTraitementDossierFichiersInterface());
            this.AjouterTraitement(positionTraitementDossierFichiersCotis, this.CreerTraitementDossierFichiersCotis());
            this.AjouterTraitement(positionTraitementDossierCopieFichiersEDE, this.CreerTraitementDossierCopieFichiersEDE());
            this.AjouterTraitement(positionTraitementDossierVentilationStatsGi, this.CreerTraitementDossierVentilationStatsGi());
            this.AjouterTraitement(positionTraitementDossierRemonteePlaquettesAuto, this.CreerTraitementDossierRemonteePlaquettesAuto());
            this.AjouterTraitement(positionTraitementDossierHistorisationPlaquettesAuto, this.CreerTraitementDossierHistorisationPlaquettesAuto());
            this.AjouterTraitement(positionTraitementDossierFichierEGE, this.CreerTraitementDossierFichierEGE());
            this.AjouterTraitement(positionTraitementDossierImportFactures, this.CreerTraitementDossierImportFactures());
            this.AjouterTraitement(positionTraitementDossierMoulinettesModules, this.CreerTraitementDossierMoulinettesModules());
            this.AjouterTraitement(positionTraitementDossierActuaEtalonAuto, this.CreerTraitementDossierActuaEtalonAuto());
            this.AjouterTraitement(positionTraitementFichiersEchangePrestMAJ, this.CreerTraitementFichiersEchangePrestMAJ());
            this.AjouterTraitement(positionTraitementDossierFichiersITBDossier, this.CreerTraitementDossierFichiersITBDossier());
            this.AjouterTraitement(positionTraitementIntegrationFichiersSIT, this.CreerTraitementIntegrationFichiersSit());
            this.AjouterTraitement(positionTraitementDossierFichiersIPA, this.CreerTraitementDossierFichiersIPA());
            this.AjouterTraitement(positionTraitementDossierFichiersMPT, this.CreerTraitementDossierFichiersMPT());
            this.AjouterTraitement(positionTraitementDossierMajDivers, this.CreerTraitementDossierMajDivers());
            this.AjouterTraitement(positionTraitementDossierCynebex, this.CreerTraitementDossierCynebex());
            this.AjouterTraitement(positionTraitementTransitionVersPlateforme, this.CreerTraitementTransitionVersPlateforme());
            this.AjouterTraitement(positionTraitementDossierEchangeFichierSynchro, this.CreerTraitementDossierEchangeFichierSynchro());
            this.AjouterTraitement(positionTraitementrTraitementEnvoiSurCollaboratifDossier, this.CreerTraitementEnvoiSurCollaboratifDossier());
            this.AjouterTraitement(positionTraitementReceptionnerDepuisCollaboratifSurCompta, this.CreerTraitementReceptionnerDepuisCollaboratifSurCompta());
            // FinEntreeDossier is registered after both collaborative steps and before the
            // migration step. Like EntreeDossier, it uses SortirApplication.
            this.AjouterTraitement(positionTraitementFinEntreeDossier, this.CreerTraitementFinEntreeDossier());
            // The GE-to-Bramerio migration is the last step added by this class.
            this.AjouterTraitement(positionTraitementMigrationGeVersBramerio, this.CreerTraitementMigrationGEVersBramerio());
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierInitialisationAvantTraitementMAJ()
        {
            // Built with SortirApplication and given the interop service. It depends on
            // AjouterTraitements having set the field first, or it would receive null.
            return new TraitementDossierInitialisationAvantTraitementMAJ(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersStocksBellatroRuminant()
        {
            // Bellatro, Interface, Cotis, EDE, VentilationStatsGi, RemonteePlaquettesAuto, EGE,
            // ImportFactures, ActuaEtalonAuto, ITBDossier and MPT all follow this pattern: the
            // interop service is the last argument and the error behaviour is
            // ContinuerAutresTraitements.
            return new TraitementDossierFichiersStocksBellatroRuminant(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersInterface()
        {
            return new TraitementDossierFichiersInterface(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersCotis()
        {
            return new TraitementDossierFichiersCotis(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierCopieFichiersEDE()
        {
            return new TraitementDossierCopieFichiersEDE(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierVentilationStatsGi()
        {
            return new TraitementDossierVentilationStatsGi(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierRemonteePlaquettesAuto()
        {
            return new TraitementDossierRemonteePlaquettesAuto(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierHistorisationPlaquettesAuto()
        {
            // Unlike its neighbours, this step receives donneesPartagees instead of the interop
            // service, so it does not share the instance this factory disposes.
            return new TraitementDossierHistorisationPlaquettesAuto(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichierEGE()
        {
            return new TraitementDossierFichierEGE(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierImportFactures()
        {
            return new TraitementDossierImportFactures(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierMoulinettesModules()
        {
            // Among the steps registered between DossierInitialisationAvantTraitementMAJ and
            // DossierMajDivers, this is the only one built with SortirApplication instead of
            // ContinuerAutresTraitements.
            return new TraitementDossierMoulinettesModules(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierActuaEtalonAuto()
        {
            return new TraitementDossierActuaEtalonAuto(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementFichiersEchangePrestMAJ()
        {
            // This creator is protected but not virtual, so a subclass cannot replace this step.
            // It passes donneesPartagees, not the interop service.
            return new TraitementFichiersEchangePrestMAJ(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees);
        }

        /// <inheritdoc/>
        protected override TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersRIB()
        {
            // Builds the UI bank-file integration step for the RIB mask. With CodeDossier "D01",
            // the mask is "D01-*.RIB". The boolean after the mask is the negation of the QUITAUTO
            // command-line flag, which is read with a default of false. It is true when the flag
            // is absent or false, and false only when QUITAUTO is set true. The label is read from
            // the application resources by key.
            return new TraitementIntegrationFichiersBancairesUI(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees, this.DefinitionTraitementOrdonne.CodeDossier + "-*.RIB", !CommandLineHelper.GetBooleanFlag(Lanlavik.Compta.Common.CstLigneCommandeTechnique.QUITAUTO, false), Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersRIB"));
        }

        /// <inheritdoc/>
        protected override TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersBAN()
        {
            // Uses the same UI class as the RIB creator, with the mask CodeDossier + "-*.BAN". The
            // boolean is fixed to true, so QUITAUTO has no effect on this step. It has its own
            // resource label key.
            return new TraitementIntegrationFichiersBancairesUI(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees, this.DefinitionTraitementOrdonne.CodeDossier + "-*.BAN", true, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersBAN"));
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersITBDossier()
        {
            return new TraitementDossierFichiersITBDossier(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersSit()
        {
            // Protected and not virtual, like the FichiersEchangePrestMAJ creator, so subclasses
            // keep this SIT step as is. It takes donneesPartagees and no interop service.
            return new TraitementIntegrationFichiersSIT(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersIPA()
        {
            // The only creator in this class that passes both donneesPartagees and the interop
            // service, in that order, after the error behaviour.
            return new TraitementDossierFichiersIPA(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this.donneesPartagees, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        private TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementEnvoiSurCollaboratifDossier()
        {
            // Private, so subclasses cannot replace or call the send-to-collaborative step. It
            // takes neither shared data nor the interop service.
            return new TraitementEnvoiSurCollaboratifDossier(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }

        /// <inheritdoc/>
        private TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementReceptionnerDepuisCollaboratifSurCompta()
        {
            // Private like the send creator. AjouterTraitements registers this receive step right
            // after the send step.
            return new TraitementReceptionnerDepuisCollaboratifSurCompta(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierFichiersMPT()
        {
            return new TraitementDossierFichiersMPT(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements, this._entreeAppliInteropService);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementMigrationGEVersBramerio()
        {
            // Virtual and built with ContinuerAutresTraitements. It takes only the definition, the
            // notifier and the error behaviour.
            return new TraitementMigrationGEVersBramerio(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Releases the interop service first, then suppresses finalization, since the
            // finalizer has nothing left to do once this path has run.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        ~FabriqueTraitementsOrdonnesApresChoixDossierUI()
        {
            // Passes false so the finalizer never touches the managed interop service, which may
            // already have been finalized by then.
            this.Dispose(false);
        }

        /// <inheritdoc/>
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the service. The null test makes a second
            // Dispose, or a Dispose before AjouterTraitements has run, do nothing.
            if (disposing && this._entreeAppliInteropService != null)
            {
                this._entreeAppliInteropService.Dispose();
                // Clearing the field marks the service as released. Any creator called after this
                // would pass null to the step it builds.
                this._entreeAppliInteropService = null;
            }
        }

        /// <inheritdoc/>
        protected TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementInitialisationSuiteEntreeDossier()
        {
            // Protected but not virtual, and built with SortirApplication. It takes neither the
            // interop service nor donneesPartagees.
            return new TraitementInitialisationSuiteEntreeDossier(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication);
        }

        /// <inheritdoc/>
        protected TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementEntreeDossier()
        {
            // EntreeDossier is the first step this class registers after the base steps. It uses
            // SortirApplication, and subclasses cannot override this creator.
            return new TraitementEntreeDossier(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementFinEntreeDossier()
        {
            // Unlike the entry creator, this one is virtual, so a subclass can change the closing
            // step while keeping its position.
            return new TraitementFinEntreeDossier(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierMajDivers()
        {
            // The step class is TraitementEntreeDossierMajDivers. It uses quitte, while the
            // Cynebex, synchronisation and platform steps below use traite.
            return new TraitementEntreeDossierMajDivers(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.SortirApplication);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierCynebex()
        {
            // Built with ContinuerAutresTraitements. Like the synchronisation and
            // platform-transition creators below, it takes only the definition, the notifier and
            // the error behaviour.
            return new TraitementEntreeDossierCynebex(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementDossierEchangeFichierSynchro()
        {
            // Registered after the platform-transition step and before the collaborative send
            // step. It takes no interop service or shared data.
            return new TraitementEntreeDossierEchangeFichierSynchro(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }

        /// <inheritdoc/>
        protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementTransitionVersPlateforme()
        {
            // Registered before the synchronisation step, even though it is declared after it
            // here. Declaration order has no effect, because only the call sequence in
            // AjouterTraitements decides the registration order.
            return new TraitementEntreeDossierTransitionVersPlateforme(this.DefinitionTraitementOrdonne, this.NotifiableTraitementsOrdonnes, Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations.TypeComportementEnErreur.ContinuerAutresTraitements);
        }
    }
}
