/*
 * Builds the ordered treatments that run before any dossier is chosen, spread over three numbered
 * lists that AjouterTraitements fills through AjouterTraitementAvant, AjouterTraitement and
 * AjouterTraitementApres. The "avant" list covers update parameters, standard-file copy and
 * retrieval, ZIP extraction, distribution of files from the update, read-only removal, purges and
 * the patch copy. The main list covers data migration outside dossiers and file integrations, and
 * the "après" list ends with file historisation. Every treatment gets the inherited
 * DefinitionTraitementOrdonne and NotifiableTraitementsOrdonnes and stops the remaining treatments
 * on error. Some of them also receive the donneesPartagees field. Each creation method is
 * protected virtual, so a subclass can replace a single treatment.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
	/// <summary>
	/// The generic argument is DefinitionTraitementOrdonneBase, unlike the after-choice factory,
	/// because no dossier definition is needed at this stage.
	/// </summary>
	public class FabriqueTraitementsOrdonnesAvantChoixDossier : FabriqueTraitementsOrdonnesBase<DefinitionTraitementOrdonneBase>
	{
		/// <summary>
		/// The new modifier hides inherited members of the same name, so inside this class these
		/// names resolve to the values declared here, 0 to 9.
		/// </summary>
		protected new static readonly short positionAvantTraitementRecuperationUpdateParam = 0;
		protected static readonly short positionTraitementRecuperationMAJTransfPS = 1;
		protected new static readonly short positionAvantTraitementRecuperationEtalonsPlateforme = 2;
		protected new static readonly short positionAvantTraitementCopieEtalonV13 = 3;
		protected new static readonly short positionAvantTraitementExtractionFichiersZIP = 4;
		protected new static readonly short positionAvantTraitementRepartitionFichierDepuisMAJ = 5;
		protected new static readonly short positionAvantTraitementSuppressionReadOnlySurFichiers = 6;
		protected new static readonly short positionAvantTraitementPurgeFichierTraitementMAJ = 7;
		protected new static readonly short positionAvantTraitementSuppressionFichiersHistorises = 8;
		protected new static readonly short positionAvantTraitementCopieUpdatePatch = 9;
		/// <summary>
		/// Main-list positions begin here. They run from 1 to 20 and then jump to 81, 91, 101 and
		/// 111.
		/// </summary>
		protected static readonly short positionTraitementInitialisationContexteDelphi = 1;
		protected static readonly short positionTraitementMigrationDonneesHorsDossier = 2;
		protected static readonly short positionTraitementIntegrationFichiersSGE = 3;
		protected static readonly short positionTraitementIntegrationFichiersGEZ = 4;
		protected static readonly short positionTraitementIntegrationFichiersIXM = 5;
		protected static readonly short positionTraitementIntegrationFichiersIEF = 6;
		protected static readonly short positionTraitementIntegrationFichiersREV = 7;
		protected static readonly short positionTraitementMoulinetteRevision = 8;
		protected static readonly short positionTraitementIntegrationFichiersPAC = 9;
		protected static readonly short positionTraitementIntegrationFichiersGTA = 10;
		protected static readonly short positionTraitementIntegrationFichiersITB = 11;
		protected static readonly short positionTraitementIntegrationFichiersSVG = 12;
		protected static readonly short positionTraitementInitComptaAvantChoixDossier = 13;
		protected static readonly short positionTraitementMigrationDonneesDossiersEtalons = 14;
		protected static readonly short positionTraitementIntegrationFichiersPIC = 15;
		protected static readonly short positionTraitementIntegrationFichiersGVU = 16;
		protected static readonly short positionTraitementIntegrationFichiersSWE = 17;
		protected static readonly short positionTraitementIntegrationFichiersWEZ = 18;
		protected static readonly short positionTraitementIntegrationFichiersCVU = 19;
		protected static readonly short positionTraitementIntegrationFichiersTDB = 20;
		/// <summary>
		/// The large values come after the last contiguous position (TDB at 20), so
		/// ParametrageTransfert (81), Ind (91), MajResx (101) and Scu (111) come after every other
		/// registered main-list treatment. The gaps of ten leave room to insert new values between
		/// them without renumbering.
		/// </summary>
		protected static readonly short positionTraitementIntegrationFichiersParametrageTransfert = 81;
		protected static readonly short positionTraitementIntegrationFichiersInd = 91;
		protected static readonly short positionTraitementMajResx = 101;
		protected static readonly short positionTraitementMajFichierScu = 111;
		/// <summary>
		/// These positions belong to the separate "après" numbering and reuse 0 to 2 independently
		/// of the main list. Only historisation at 2 is registered in this class.
		/// </summary>
		protected static readonly short positionApresTraitementIntegrationDevises = 0;
		protected static readonly short positionApresTraitementControleLicence = 1;
		protected static readonly short positionApresTraitementHistorisationFichiers = 2;

		protected static readonly short positionTraitementFinTraitementAvantChoixDossierDelphi = 3;

		/// <summary>
		/// Field initializers run before the base constructor call, so this field is already
		/// assigned even if base() triggers the creation methods.
		/// </summary>
		protected DonneesPartageesEntreTraitementsOrdonnes donneesPartagees = new DonneesPartageesEntreTraitementsOrdonnes();
		public FabriqueTraitementsOrdonnesAvantChoixDossier() : base()
		{
		}

		/// <summary>
		/// Each call below pairs a position constant with a newly built treatment. Changing a
		/// constant's value moves that treatment in its list without reordering these calls.
		/// </summary>
		protected override void AjouterTraitements() {
			AjouterTraitementAvant( positionAvantTraitementRecuperationUpdateParam,
											CreerTraitementRecuperationUpdateParam() );
			// CopieEtalonV13 (position 3) is added before RecuperationEtalonsPlateforme (position
			// 2). The positions passed, not this call order, are what set them apart.
			AjouterTraitementAvant( positionAvantTraitementCopieEtalonV13,
												 CreerTraitementCopieEtalonV13() );
			AjouterTraitementAvant( positionAvantTraitementRecuperationEtalonsPlateforme,
												 CreerTraitementRecuperationEtalonsPlateforme() );
			AjouterTraitementAvant( positionAvantTraitementExtractionFichiersZIP,
												 CreerTraitementExtractionFichiersZIP() );
			AjouterTraitementAvant( positionAvantTraitementRepartitionFichierDepuisMAJ,
												 CreerTraitementRepartitionFichierDepuisMAJ() );
			AjouterTraitementAvant( positionAvantTraitementSuppressionReadOnlySurFichiers,
												 CreerTraitementSuppressionReadOnlySurFichiers() );
			AjouterTraitementAvant( positionAvantTraitementPurgeFichierTraitementMAJ,
												 CreerTraitementPurgeFichierTraitementMAJ() );
			AjouterTraitementAvant( positionAvantTraitementSuppressionFichiersHistorises,
												 CreerTraitementSuppressionFichiersHistorises() );
			AjouterTraitementAvant( positionAvantTraitementCopieUpdatePatch,
												 CreerTraitementCopieUpdatePatch() );
			// Main-list registrations start here. Positions 1, 3, 4 and 8 to 16 are declared but
			// not passed to AjouterTraitement in this class.
			AjouterTraitement( positionTraitementMigrationDonneesHorsDossier,
												 CreerTraitementMigrationDonneesHorsDossier() );

			AjouterTraitement( positionTraitementIntegrationFichiersIXM,
												 CreerTraitementIntegrationFichiersIXM() );

			AjouterTraitement( positionTraitementIntegrationFichiersIEF,
												 CreerTraitementIntegrationFichiersIEF() );

			AjouterTraitement( positionTraitementIntegrationFichiersSWE,
												 CreerTraitementIntegrationFichiersSWE() );

			AjouterTraitement( positionTraitementIntegrationFichiersWEZ,
												 CreerTraitementIntegrationFichiersWEZ() );

			AjouterTraitement( positionTraitementIntegrationFichiersCVU,
													CreerTraitementIntegrationFichiersCVU() );

			AjouterTraitement( positionTraitementIntegrationFichiersTDB,
													CreerTraitementIntegrationFichiersTDB() );

			AjouterTraitement( positionTraitementIntegrationFichiersParametrageTransfert,
												 CreerTraitementIntegrationFichiersParametrageTransfert() );
			AjouterTraitement( positionTraitementIntegrationFichiersInd,
												 CreerTraitementIntegrationFichiersInd() );
			AjouterTraitement( positionTraitementMajResx,
												 CreerTraitementMajResx() );
			AjouterTraitement( positionTraitementMajFichierScu,
												 CreerTraitementIntegrationFichiersScu() );
			// Historisation is the only treatment this class adds to the "après" list, at position
			// 2.
			AjouterTraitementApres( positionApresTraitementHistorisationFichiers,
					CreerTraitementHistorisationFichiers() );
		}

		/// <summary>
		/// Receives donneesPartagees, as do RecuperationEtalonsPlateforme and
		/// SuppressionReadOnlySurFichiers among the "avant" treatments.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementCopieEtalonV13()
		{
			return new TraitementCopieEtalonV13( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementRecuperationEtalonsPlateforme()
		{
			return new TraitementRecuperationEtalonsPlateforme( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}


		/// <summary>
		/// ZIP extraction, file distribution, purge, historised-file deletion, update-parameter
		/// retrieval and patch copy do not receive donneesPartagees.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementExtractionFichiersZIP()
		{
			return new TraitementExtractionFichiersZIP( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementRepartitionFichierDepuisMAJ()
		{
			return new TraitementRepartitionFichierDepuisMAJ( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementSuppressionReadOnlySurFichiers()
		{
			return new TraitementSuppressionReadOnlySurFichiers( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementSuppressionFichiersHistorises()
		{
			return new TraitementSuppressionFichiersHistorises( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementPurgeFichierTraitementMAJ()
		{
			return new TraitementPurgeFichierTraitementMAJ( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		/// <summary>
		/// Migration outside dossiers takes no shared data and, at main position 2, is the first
		/// main-list treatment registered.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementMigrationDonneesHorsDossier()
		{
			return new TraitementMigrationDonneesHorsDossier( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersIXM()
		{
			return new TraitementIntegrationFichiersIXM( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersIEF()
		{
			return new TraitementIntegrationFichiersIEF( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersParametrageTransfert()
		{
			return new TraitementIntegrationFichiersParametrageTransfert( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		/// <summary>
		/// Builds TraitementIntegrationFichiersIND. The method name uses "Ind", matching its
		/// position constant rather than the type name.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersInd()
		{
			return new TraitementIntegrationFichiersIND( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementMajResx()
		{
			return new TraitementMajResx( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		/// <summary>
		/// Registered against positionTraitementMajFichierScu (111), which makes it the highest
		/// main-list position added here.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersScu()
		{
			return new TraitementIntegrationFichiersSCU( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersSWE()
		{
			return new TraitementIntegrationFichiersSWE( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersWEZ()
		{
			return new TraitementIntegrationFichiersWEZ( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersCVU()
		{
			return new TraitementIntegrationFichiersCVU( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		/// <summary>
		/// Uses the AvantChoixDossier historisation type with the same shared data that the
		/// integration treatments receive.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementHistorisationFichiers()
		{
			return new TraitementHistorisationFichiersAvantChoixDossier( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}
		
		/// <summary>
		/// Registered at "avant" position 0, the lowest value in that list.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementRecuperationUpdateParam()
		{
			return new TraitementRecuperationUpdateParam( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}
		
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementCopieUpdatePatch()
		{
			return new TraitementCopieUpdatePatch( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		/// <summary>
		/// Registered at main position 20, just below the gap that precedes ParametrageTransfert at
		/// 81.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneBase> CreerTraitementIntegrationFichiersTDB()
		{
			return new TraitementIntegrationFichiersTDB( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}
	}
}
