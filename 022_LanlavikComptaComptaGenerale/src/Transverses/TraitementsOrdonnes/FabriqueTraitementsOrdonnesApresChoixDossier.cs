/*
 * Builds the list of ordered treatments that run after a dossier has been chosen. The
 * AjouterTraitements override pairs a position constant with the result of a protected virtual
 * creation method, which hands each position and treatment to AjouterTraitement or
 * AjouterTraitementApres. Every treatment is built from the inherited DefinitionTraitementOrdonne
 * and NotifiableTraitementsOrdonnes, and all are set to ArreterAutresTraitements on error. One
 * donneesPartagees field is passed to all of them except the dossier data migration. Subclasses
 * can override a single creation method to substitute a treatment without touching the
 * registration.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes
{
	public class FabriqueTraitementsOrdonnesApresChoixDossier : FabriqueTraitementsOrdonnesBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Position values for the main treatment list, numbered 0 to 32 with no gaps. Only a few
		/// of them reach an AjouterTraitement call here, such as 3 for data migration, 17 for RIB,
		/// 18 for BAN, 21 for PGD and 30 for XGE.
		/// </summary>
		protected static readonly short positionTraitementEntreeDossier = 0;
		protected static readonly short positionTraitementInitialisationSuiteEntreeDossier = 1;
		protected static readonly short positionTraitementDossierInitialisationAvantTraitementMAJ = 2;
		protected static readonly short positionTraitementMigrationDonneesDossier = 3;
		protected static readonly short positionTraitementDossierFichiersStocksBellatroRuminant = 4;
		protected static readonly short positionTraitementDossierFichiersInterface = 5;
		protected static readonly short positionTraitementDossierFichiersCotis = 6;
		protected static readonly short positionTraitementDossierCopieFichiersEDE = 7;
		protected static readonly short positionTraitementDossierVentilationStatsGi = 8;
		protected static readonly short positionTraitementDossierRemonteePlaquettesAuto = 9;
		protected static readonly short positionTraitementDossierHistorisationPlaquettesAuto = 10;
		protected static readonly short positionTraitementDossierFichierEGE = 11;
		protected static readonly short positionTraitementDossierImportFactures = 12;
		protected static readonly short positionTraitementDossierMoulinettesModules = 13;
		protected static readonly short positionTraitementDossierActuaEtalonAuto = 14;
		protected static readonly short positionTraitementDossierEchangeFichierSynchro = 15;
		protected static readonly short positionTraitementFichiersEchangePrestMAJ = 16;
		protected static readonly short positionTraitementIntegrationFichiersRIB = 17;
		protected static readonly short positionTraitementIntegrationFichiersBAN = 18;
		protected static readonly short positionTraitementDossierFichiersITBDossier = 19;
		protected static readonly short positionTraitementIntegrationFichiersSIT = 20;
		protected static readonly short positionTraitementIntegrationFichiersPGD = 21;
		protected static readonly short positionTraitementDossierFichiersIPA = 22;
		protected static readonly short positionTraitementDossierFichiersMPT = 23;
		protected static readonly short positionTraitementDossierMajDivers = 24;
		protected static readonly short positionTraitementDossierCynebex = 25;
		protected static readonly short positionTraitementTransitionVersPlateforme = 26;
		protected static readonly short positionTraitementrTraitementEnvoiSurCollaboratifDossier = 27;
		protected static readonly short positionTraitementReceptionnerDepuisCollaboratifSurCompta = 28;
		protected static readonly short positionTraitementFinEntreeDossier = 29;
		protected static readonly short positionTraitementIntegrationFichiersXGE = 30;
		protected static readonly short positionTraitementMigrationGeVersBramerio = 31;
		/// <summary>
		/// Belongs to the separate numbering passed to AjouterTraitementApres, so its value 1 does
		/// not compete with positionTraitementInitialisationSuiteEntreeDossier, which also holds 1
		/// in the main list.
		/// </summary>
		protected static readonly short positionApresTraitementHistorisationFichiers = 1;
		protected static readonly short positionTraitementAfficherBlocNotes = 32;

		/// <summary>
		/// Field initializers run before the base constructor call, so this field is already
		/// assigned even if base() calls the overridden creation methods.
		/// </summary>
		protected DonneesPartageesEntreTraitementsOrdonnes donneesPartagees = new DonneesPartageesEntreTraitementsOrdonnes();

		public FabriqueTraitementsOrdonnesApresChoixDossier() : base()
		{
		}

		/// <summary>
		/// The call order here does not follow the position values, since RIB (17) and BAN (18)
		/// come before PGD (21) and XGE (30). Each call still passes its own explicit position.
		/// </summary>
		protected override void AjouterTraitements() {
			AjouterTraitement( positionTraitementMigrationDonneesDossier,
												 CreerTraitementMigrationDonneesDossier() );

			AjouterTraitement( positionTraitementIntegrationFichiersRIB,
												 CreerTraitementIntegrationFichiersRIB() );

			AjouterTraitement( positionTraitementIntegrationFichiersBAN,
												 CreerTraitementIntegrationFichiersBAN() );

			AjouterTraitement( positionTraitementIntegrationFichiersPGD,
												 CreerTraitementIntegrationFichiersPGD() );

			AjouterTraitement( positionTraitementIntegrationFichiersXGE,
												 CreerTraitementIntegrationFichiersXGE() );

			// Added through AjouterTraitementApres with its own position counter rather than the
			// main list's.
			AjouterTraitementApres( positionApresTraitementHistorisationFichiers,
											CreerTraitementHistorisationFichiers() );
		}

		/// <summary>
		/// Builds the bank file integration for RIB files, with its search pattern and label tied
		/// to the chosen dossier.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersRIB()
		{
			// The file pattern is the dossier code followed by "-*.RIB", so a code of ABC gives
			// ABC-*.RIB. The boolean argument is the negation of the QUITAUTO command-line flag:
			// it is true when the flag is absent or false, and false when the flag is set.
			return new TraitementIntegrationFichiersBancaires( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees,
				DefinitionTraitementOrdonne.CodeDossier + "-*.RIB",
				!CommandLineHelper.GetBooleanFlag( CstLigneCommandeTechnique.QUITAUTO, false ),
				ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersRIB" ) );
		}

		/// <summary>
		/// Uses the same TraitementIntegrationFichiersBancaires type as RIB, with the pattern
		/// CodeDossier + "-*.BAN". The boolean argument is always true, whatever QUITAUTO says.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersBAN()
		{
			return new TraitementIntegrationFichiersBancaires( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees,
				DefinitionTraitementOrdonne.CodeDossier + "-*.BAN", true,
				ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersBAN" ) );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersPGD()
		{
			return new TraitementIntegrationFichiersPGD( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementIntegrationFichiersXGE()
		{
			return new TraitementIntegrationFichiersXGE( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}

		/// <summary>
		/// This is the only creation method in the class that does not receive donneesPartagees.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementMigrationDonneesDossier()
		{
			return new TraitementMigrationDonneesDossier( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes,
				TypeComportementEnErreur.ArreterAutresTraitements );
		}

		/// <summary>
		/// Uses the ApresChoixDossier variant of the file historisation treatment and gives it the
		/// same shared data as the integrations.
		/// </summary>
		protected virtual TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier> CreerTraitementHistorisationFichiers()
		{
			return new TraitementHistorisationFichiersApresChoixDossier( DefinitionTraitementOrdonne, NotifiableTraitementsOrdonnes, TypeComportementEnErreur.ArreterAutresTraitements, donneesPartagees );
		}
	}
}
