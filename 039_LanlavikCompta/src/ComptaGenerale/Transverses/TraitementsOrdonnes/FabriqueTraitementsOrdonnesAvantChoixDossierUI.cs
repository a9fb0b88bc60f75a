/*
 * Builds, for the UI side, the ordered list of processes that run before a folder is chosen, by
 * extending the list the base factory builds. AjouterTraitements first creates one
 * EntreeAppliInteropService, then lets the base class add its own processes, then places each
 * process returned by a Creer method at a named position. Most of these processes get the same
 * definition and notifier, an error-behaviour value and, for many, the shared data and that single
 * interop service instance. The class owns the service and releases it through the IDisposable
 * pattern. Disposing while the processes still run would leave them holding a disposed service.
 */
using System;

using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
    /// <summary>
    /// Traitemnts UI avant choix de dossier
    /// </summary>
    public class FabriqueTraitementsOrdonnesAvantChoixDossierUI : FabriqueTraitementsOrdonnesAvantChoixDossier, IDisposable
    {
        /// <summary>
        /// Single instance handed to every interop-based process below. It stays null until
        /// AjouterTraitements runs, and Dispose clears it.
        /// </summary>
        private EntreeAppliInteropService _entreeAppliInteropService;

        /// <summary>
        /// Does no setup; the interop service is only created once the base class calls
        /// AjouterTraitements.
        /// </summary>
        public FabriqueTraitementsOrdonnesAvantChoixDossierUI() { }

        /// <summary>
        /// Ajoute les traitements
        /// </summary>
        protected override void AjouterTraitements()
        {

            // Must come before the Creer calls below: they read this field when they build their
            // processes, and would pass null if it were not yet set.
            _entreeAppliInteropService = new EntreeAppliInteropService();


            // The base processes are added first, so the position values used below can refer to
            // entries the base class has already registered.
            base.AjouterTraitements();
            // Each insertion goes through base., so a derived class that overrides
            // AjouterTraitement, AjouterTraitementAvant or AjouterTraitementApres does not change
            // how these entries are placed.
            base.AjouterTraitementAvant(positionTraitementRecuperationMAJTransfPS, CreerTraitementRecuperationMAJTransfPS());
            // Each process is built now, inside AjouterTraitements, so it captures the interop
            // service and shared data as they are at this point.
            base.AjouterTraitement(positionTraitementInitialisationContexteDelphi, CreerTraitementInitialisationContexteDelphi());
            base.AjouterTraitement(positionTraitementIntegrationFichiersSGE, CreerTraitementIntegrationFichiersSGE());
            base.AjouterTraitement(positionTraitementIntegrationFichiersGEZ, CreerTraitementIntegrationFichiersGEZ());
            base.AjouterTraitement(positionTraitementIntegrationFichiersREV, CreerTraitementIntegrationFichiersREV());
            base.AjouterTraitement(positionTraitementMoulinetteRevision, CreerTraitementMoulinetteRevision());
            base.AjouterTraitement(positionTraitementIntegrationFichiersPAC, CreerTraitementIntegrationFichiersPAC());
            base.AjouterTraitement(positionTraitementIntegrationFichiersGTA, CreerTraitementIntegrationFichiersGTA());
            base.AjouterTraitement(positionTraitementIntegrationFichiersITB, CreerTraitementIntegrationFichiersITB());
            base.AjouterTraitement(positionTraitementIntegrationFichiersSVG, CreerTraitementIntegrationFichiersSVG());

            // The entries from here on reuse the same interop service instance as the integration
            // processes above it.
            base.AjouterTraitement(positionTraitementInitComptaAvantChoixDossier, CreerTraitementInitComptaAvantChoixDossier());
            base.AjouterTraitement(positionTraitementMigrationDonneesDossiersEtalons, CreerTraitementMigrationDonneesDossiersEtalons());
            base.AjouterTraitement(positionTraitementIntegrationFichiersPIC, CreerTraitementIntegrationFichiersPIC());
            base.AjouterTraitement(positionTraitementIntegrationFichiersGVU, CreerTraitementIntegrationFichiersGVU());
            // Currency integration and licence check take neither the shared data nor the interop
            // service. They are placed with the Apres variant relative to their own position
            // values.
            base.AjouterTraitementApres(positionApresTraitementIntegrationDevises, CreerTraitementIntegrationDevises());
            base.AjouterTraitementApres(positionApresTraitementControleLicence, CreerTraitementControleLicence());
            // Added last. It is placed after
            // positionTraitementFinTraitementAvantChoixDossierDelphi and uses the same interop
            // service as the Delphi context setup on the earlier line.
            base.AjouterTraitementApres(positionTraitementFinTraitementAvantChoixDossierDelphi, CreerTraitementFinTraitementAvantChoixDossierDelphi());


        }
        /// <summary>
        /// Création du traitement de migration des données des dossier étalons
        /// </summary>
        protected virtual TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementMigrationDonneesDossiersEtalons()
        {
            // Declared protected virtual, so a derived factory can supply a different process for
            // this slot. Its error behaviour is EtTraitementsSequentielles.
            return new TraitementMigrationDonneesDossiersEtalons(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsSequentielles, donneesPartagees);
        }

        /// <summary>
        /// Création du traitement d'intégration des fichiers REV
        /// </summary>
        protected virtual TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersREV()
        {
            return new TraitementIntegrationFichiersREV(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsSequentielles, donneesPartagees);
        }

        /// <summary>
        /// Création du traitement d'initialisation du contetxe Delphi
        /// </summary>
        protected virtual TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementInitialisationContexteDelphi()
        {
            // Unlike most siblings, this process gets the interop service but not
            // donneesPartagees.
            return new TraitementInitialisationContexteDelphi(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsSequentielles,
                _entreeAppliInteropService);
        }

        /// <summary>
        /// Création du traitement d'intégration des fichiers ind
        /// </summary>
        protected override TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersInd()
        {
            // Overrides the base factory's IND process with the UI type, and uses
            // EtTraitementsParalleles here, whereas the IEF override below uses
            // EtTraitementsSequentielles.
            return new TraitementIntegrationFichiersINDUI(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees);
        }

        /// <summary>
        /// Création du traitement d'intégration des fichiers IEF
        /// </summary>
        protected override TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersIEF()
        {
            // Overrides the base factory's IEF process with its UI variant. The arguments match
            // those of the migration process.
            return new TraitementIntegrationFichiersIEFUI(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsSequentielles, donneesPartagees);
        }

        /// <summary>
        /// Création du traitement d'intégration des fichiers SGE
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersSGE()
        {
            // SGE is the first of the integrations that take both donneesPartagees and the interop
            // service. It uses the parallel error behaviour, while GEZ below uses the sequential
            // one.
            return new TraitementIntegrationFichiersSGE(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees,_entreeAppliInteropService);
        }

		/// <summary>
        /// Création du traitement d'intégration des fichiers GEZ
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersGEZ()
        {
            return new TraitementIntegrationFichiersGEZ(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsSequentielles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement de fin controle Delphi
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementFinTraitementAvantChoixDossierDelphi()
        {
            // Gets the interop service but no shared data. It is the process placed last by
            // AjouterTraitements.
            return new TraitementFinAvantChoixDossierInterop(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsSequentielles, _entreeAppliInteropService);
        }

        /// <summary>
        /// Création du traitement de moulinette de revision
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementMoulinetteRevision()
        {
            // Because this method is private, a derived factory cannot replace the revision
            // process. Only the protected virtual methods can be swapped.
            return new TraitementMoulinetteRevision(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsSequentielles, _entreeAppliInteropService);
        }

        /// <summary>
		/// Création du traitement d'initialisation de la compta avant choix dossier
		/// </summary>
		private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementInitComptaAvantChoixDossier()
		{
			// Built like the revision process: the interop service but no donneesPartagees, with
			// sequential error behaviour.
			return new TraitementInitComptaAvantChoixDossier(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.EtTraitementsSequentielles, _entreeAppliInteropService);
		}

        /// <summary>
        /// Création du traitement d'intégration des fichiers PAC
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersPAC()
        {
            // PAC, GTA, ITB, SVG, PIC and GVU are all built the same way, with
            // EtTraitementsParalleles, shared data and the shared interop service. They differ
            // only in the concrete type.
            return new TraitementIntegrationFichiersPAC(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Création du traitement d'intégration des fichiers GTA
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersGTA()
        {
            return new TraitementIntegrationFichiersGTA(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement d'intégration Fichiers ITB
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersITB()
        {
            return new TraitementIntegrationFichiersITB(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement d'intégration Fichiers SVG
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersSVG()
        {
            return new TraitementIntegrationFichiersSVG(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement d'intégration des fichiers PIC
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersPIC()
        {
            return new TraitementIntegrationFichiersPIC(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement d'intégration des fichiers GVU
        /// </summary>
        private TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersGVU()
        {
            return new TraitementIntegrationFichiersGVU(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
                TypeComportementEnErreur.EtTraitementsParalleles, donneesPartagees, _entreeAppliInteropService);
        }

        /// <summary>
        /// Traitement d'intégration des devises
        /// </summary>
        protected TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementIntegrationDevises()
        {
            // Protected but not virtual. A subclass can call it but cannot change what it returns
            // through this call site.
            return new TraitementIntegrationDevises(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsParalleles);
        }

        /// <summary>
        /// Traitement de vérification de la licence
        /// </summary>
        protected TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementControleLicence()
        {
            // Sequential error behaviour, with no shared data or interop service passed in.
            return new TraitementControleLicence(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsSequentielles);
        }

        /// <summary>
		/// Création du traitement de Récupération à jour du transfert PS
		/// </summary>
		protected TraitementOrdonneBase<Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneBase> CreerTraitementRecuperationMAJTransfPS()
		{
			// Builds the UI variant of the transfer-update retrieval. AjouterTraitements places it
			// with AjouterTraitementAvant, before the position named for it.
			return new TraitementRecuperationMAJTransfPSUI(DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.EtTraitementsParalleles);
		}

        #region IDisposable

        #region Annonce du dispose

        /// <summary>
        /// Annonce le dispose de l'instance courante
        /// </summary>
        public void Dispose()
        {
            // Dispose non sollicité par le garbage collector => permet de dire au garbage collector 
            // qu'il n'a pas besoin d'appeler le finaliseur
            Dispose(true);
            // Dispose(true) has already released the interop service, so the finalizer would have
            // nothing left to do. Suppressing it spares the object a finalization pass.
            System.GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Destructeur de l'objet
        /// </summary>
        ~FabriqueTraitementsOrdonnesAvantChoixDossierUI()
        {
            // When called from the finalizer, disposing is false, so the interop service is not
            // touched. Managed objects it refers to may already have been finalized by then.
            Dispose(false);
        }

        /// <summary>
        /// Méthode d'annonce du dispose
        /// </summary>
        /// <param name="disposing">Dispose sollicité ?</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases managed resources; the finalizer path skips
            // this block.
            if(disposing)
            {
                // Also covers disposing before AjouterTraitements has run, when the field was
                // never set.
                if(_entreeAppliInteropService != null)
                {
                    _entreeAppliInteropService.Dispose();
                    // Clearing the field makes a second Dispose call a no-op, so the service is
                    // never disposed twice.
                    _entreeAppliInteropService = null;
                }

            }
        }
        #endregion


        #endregion
    }
}
