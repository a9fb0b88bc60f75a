/*
 * Converts folder data between the domain types DossierEtalon and LienDossierEtalon and their
 * screen-side counterparts ProprietesDossierEtalonUI and LienDossierEtalonUI, in both directions.
 * On the domain side, roles are held as a list of RoleEtalon values. On the UI side, each role has
 * its own boolean flag. Converting to the domain side builds a fresh role list with one entry per
 * true flag, in the fixed order of the checks. Converting to the UI side walks the list and raises
 * the matching flags. The two list methods run the single-link conversions item by item and keep
 * the input order. No state is shared, and every call returns a newly built object.
 */
using System;

using System.Collections.Generic;





using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;

using Lanlavik.Data;



namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIRules

{
    public static class DossierEtalonTransformation

    {

		/// <summary>
		/// Builds a new DossierEtalon from the screen values: identity, label and folder type
		/// first, then the authorisation flags, then the role list. The input must not be null,
		/// because its properties are read without a check.
		/// </summary>
		public static DossierEtalon ProprietesDossierEtalonUIVersDossierEtalon(ProprietesDossierEtalonUI proprietesDossierEtalonUI)

		{

			DossierEtalon dossierEtalon = new DossierEtalon();

			dossierEtalon.Id = proprietesDossierEtalonUI.DossierId;



			dossierEtalon.PerimetreDossier = proprietesDossierEtalonUI.PerimetreDossier;



			dossierEtalon.Libelle = proprietesDossierEtalonUI.Libelle;



			// The UI enum is turned into its stored code with GetDataValue. The reverse mapping
			// uses GetValueOfEnum, so both must stay paired for a folder to round-trip unchanged.
			dossierEtalon.TypeDossierCode = EnumHelper.GetDataValue<TypeDossier>(proprietesDossierEtalonUI.TypeDossier);





			// Proprietes is always replaced by a new instance, so the result never reuses a
			// settings object from elsewhere.
			dossierEtalon.Proprietes = new PropAutorisationEtalon();



			dossierEtalon.Proprietes.AutoriseCtrlSaisieCpt = proprietesDossierEtalonUI.AutoriseCtrlSaisieCpt;



			dossierEtalon.Proprietes.AutoriseCtrlSaisieCptActi = proprietesDossierEtalonUI.AutoriseCtrlSaisieCptActi;



			dossierEtalon.Proprietes.AutoriseCtrlSaisieActi = proprietesDossierEtalonUI.AutoriseCtrlSaisieActi;



			// The UI property ends in TVA and the domain one in Tva; the names differ only in
			// casing, so check both sides when renaming.
			dossierEtalon.Proprietes.AutoriseCreationCodeTva = proprietesDossierEtalonUI.AutoriseCreationCodeTVA;



			dossierEtalon.Proprietes.AutoriseModifCodeTva = proprietesDossierEtalonUI.AutoriseModifCodeTVA;



			dossierEtalon.Proprietes.AutoriseCreationJnl = proprietesDossierEtalonUI.AutoriseCreationJnl;



			dossierEtalon.Proprietes.AutoriseModifJnl = proprietesDossierEtalonUI.AutoriseModifJnl;



			dossierEtalon.Proprietes.AutoriseCreationClasseStock = proprietesDossierEtalonUI.AutoriseCreationClasseStock;



			dossierEtalon.Proprietes.AutoriseModifClasseStock = proprietesDossierEtalonUI.AutoriseModifClasseStock;



            dossierEtalon.Proprietes.CpteblocageSaisieSiCreationImpossible = proprietesDossierEtalonUI.CpteblocageSaisieSiCreationImpossible;



			// The list is created even when no flag is set, so callers get an empty list rather
			// than null.
			dossierEtalon.Proprietes.ListeRoleEtalon = new List<RoleEtalon>();



			// Each true flag appends exactly one role, and the order of these checks fixes the
			// list order. Example: with only Comptes and Stocks set, the list is [Comptes,
			// Stocks].
			if (proprietesDossierEtalonUI.PossedeRoleParametresGeneraux)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.ParametresGeneraux);



			}





			if (proprietesDossierEtalonUI.PossedeRoleComptes)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Comptes);



			}





			if (proprietesDossierEtalonUI.PossedeRoleTVA)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.TVA);



			}





			if (proprietesDossierEtalonUI.PossedeRoleJournaux)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Journaux);



			}





			if (proprietesDossierEtalonUI.PossedeRoleLibellesAutomatiques)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.LibelleAutomatique);



			}




			if (proprietesDossierEtalonUI.PossedeRoleModelesEcritures)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.ModeleEcriture);



			}





			if (proprietesDossierEtalonUI.PossedeRoleAnalytique)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Analytique);



			}





			if (proprietesDossierEtalonUI.PossedeRoleImmobilisations)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Immos);



			}





			if (proprietesDossierEtalonUI.PossedeRoleEmpruntsContrats)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.EmpruntsContrats);



			}





			if (proprietesDossierEtalonUI.PossedeRoleStocks)



			{



				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Stocks);

			}



			// Caisse is checked last, so when it is set it always ends the list.
			if (proprietesDossierEtalonUI.PossedeRoleCaisse)

			{

				dossierEtalon.Proprietes.ListeRoleEtalon.Add(RoleEtalon.Caisse);

			}



			return dossierEtalon;

		}



		/// <summary>
		/// Rebuilds the screen values from a DossierEtalon. Scalar fields are copied across, and
		/// the type code is turned back into the TypeDossier enum.
		/// </summary>
		public static ProprietesDossierEtalonUI DossierEtalonVersProprietesDossierEtalonUI(DossierEtalon dossierEtalon)

		{

			ProprietesDossierEtalonUI proprietesDossierEtalonUI = new ProprietesDossierEtalonUI();

            proprietesDossierEtalonUI.DossierId = dossierEtalon.Id;
            proprietesDossierEtalonUI.PerimetreDossier = dossierEtalon.PerimetreDossier;
			proprietesDossierEtalonUI.Libelle = dossierEtalon.Libelle;
			proprietesDossierEtalonUI.TypeDossier = EnumHelper.GetValueOfEnum<TypeDossier>(dossierEtalon.TypeDossierCode);
			
			// Proprietes is read here without a null check, so it must be set. Only its role list
			// may be null, as tested below.
			proprietesDossierEtalonUI.AutoriseCtrlSaisieCpt = dossierEtalon.Proprietes.AutoriseCtrlSaisieCpt;



			proprietesDossierEtalonUI.AutoriseCtrlSaisieCptActi = dossierEtalon.Proprietes.AutoriseCtrlSaisieCptActi;



			proprietesDossierEtalonUI.AutoriseCtrlSaisieActi = dossierEtalon.Proprietes.AutoriseCtrlSaisieActi;



			proprietesDossierEtalonUI.AutoriseCreationCodeTVA = dossierEtalon.Proprietes.AutoriseCreationCodeTva;



			proprietesDossierEtalonUI.AutoriseModifCodeTVA = dossierEtalon.Proprietes.AutoriseModifCodeTva;



			proprietesDossierEtalonUI.AutoriseCreationJnl = dossierEtalon.Proprietes.AutoriseCreationJnl;



			proprietesDossierEtalonUI.AutoriseModifJnl = dossierEtalon.Proprietes.AutoriseModifJnl;



			proprietesDossierEtalonUI.AutoriseCreationClasseStock = dossierEtalon.Proprietes.AutoriseCreationClasseStock;



			proprietesDossierEtalonUI.AutoriseModifClasseStock = dossierEtalon.Proprietes.AutoriseModifClasseStock;



            proprietesDossierEtalonUI.CpteblocageSaisieSiCreationImpossible = dossierEtalon.Proprietes.CpteblocageSaisieSiCreationImpossible;



			// A null role list leaves every role flag as the new ProprietesDossierEtalonUI set it.
			if (dossierEtalon.Proprietes.ListeRoleEtalon != null)



			{




				// Flags are only ever set to true, so a duplicate role in the list has no extra
				// effect. A role with no matching check is ignored.
				foreach (RoleEtalon roleEtalon in dossierEtalon.Proprietes.ListeRoleEtalon)



				{



					if (roleEtalon == RoleEtalon.ParametresGeneraux)



					{



						proprietesDossierEtalonUI.PossedeRoleParametresGeneraux = true;



					}





					if (roleEtalon == RoleEtalon.Comptes)



					{



						proprietesDossierEtalonUI.PossedeRoleComptes = true;



					}





					if (roleEtalon == RoleEtalon.TVA)



					{



						proprietesDossierEtalonUI.PossedeRoleTVA = true;



					}





					if (roleEtalon == RoleEtalon.Journaux)



					{



						proprietesDossierEtalonUI.PossedeRoleJournaux = true;



					}





					if (roleEtalon == RoleEtalon.LibelleAutomatique)



					{



						proprietesDossierEtalonUI.PossedeRoleLibellesAutomatiques = true;



					}





					if (roleEtalon == RoleEtalon.ModeleEcriture)



					{



						proprietesDossierEtalonUI.PossedeRoleModelesEcritures = true;



					}





					if (roleEtalon == RoleEtalon.Analytique)



					{



						proprietesDossierEtalonUI.PossedeRoleAnalytique = true;



					}




					if (roleEtalon == RoleEtalon.Immos)



					{



						proprietesDossierEtalonUI.PossedeRoleImmobilisations = true;



					}




					if (roleEtalon == RoleEtalon.EmpruntsContrats)



					{



						proprietesDossierEtalonUI.PossedeRoleEmpruntsContrats = true;



					}




					if (roleEtalon == RoleEtalon.Stocks)



					{



						proprietesDossierEtalonUI.PossedeRoleStocks = true;

                    }



					if (roleEtalon == RoleEtalon.Caisse)

					{

						proprietesDossierEtalonUI.PossedeRoleCaisse = true;

					}

				}

			}



			return proprietesDossierEtalonUI;

		}



		/// <summary>
		/// Copies a link into its UI form. Some names change on the way: DomaineEtalonId becomes
		/// DomaineDossierEtalonId and Ordre becomes NoOrdre. The link's DossierId is not carried to
		/// the UI object.
		/// </summary>
		public static LienDossierEtalonUI LienDossierEtalonVersLienDossierEtalonUI(LienDossierEtalon lienDossierEtalon)

		{

			LienDossierEtalonUI lienDossierEtalonUI = new LienDossierEtalonUI();

			

			lienDossierEtalonUI.DossierEtalonId = lienDossierEtalon.DossierEtalonId;



            lienDossierEtalonUI.DomaineDossierEtalonId = lienDossierEtalon.DomaineEtalonId;



			lienDossierEtalonUI.NoOrdre = lienDossierEtalon.Ordre;



            lienDossierEtalonUI.EstValide = lienDossierEtalon.EstValide;



			lienDossierEtalonUI.DossierEtalonCode = lienDossierEtalon.DossierEtalonCode;



			// The link's flags use their own names (PossedeRoleImmos, PossedeRoleLibelles,
			// PossedeRoleParamGen). These differ from the flags on ProprietesDossierEtalonUI, so
			// map roles carefully when adding one.
			if (lienDossierEtalon.ListeRoleAssocies != null)



			{



				foreach (RoleEtalon roleEtalon in lienDossierEtalon.ListeRoleAssocies)



				{



					if (roleEtalon == RoleEtalon.Analytique)



					{



						lienDossierEtalonUI.PossedeRoleAnalytique = true;



					}





					if (roleEtalon == RoleEtalon.Comptes)



					{



						lienDossierEtalonUI.PossedeRoleComptes = true;



					}




					if (roleEtalon == RoleEtalon.EmpruntsContrats)



					{



						lienDossierEtalonUI.PossedeRoleEmpruntsContrats = true;



					}




					if (roleEtalon == RoleEtalon.Immos)



					{



						lienDossierEtalonUI.PossedeRoleImmos = true;



					}




					if (roleEtalon == RoleEtalon.Journaux)



					{



						lienDossierEtalonUI.PossedeRoleJournaux = true;



					}




					if (roleEtalon == RoleEtalon.LibelleAutomatique)



					{



						lienDossierEtalonUI.PossedeRoleLibelles = true;



					}




					if (roleEtalon == RoleEtalon.ModeleEcriture)



					{



						lienDossierEtalonUI.PossedeRoleModelesEcritures = true;



					}




					if (roleEtalon == RoleEtalon.ParametresGeneraux)



					{



						lienDossierEtalonUI.PossedeRoleParamGen = true;



					}




					if (roleEtalon == RoleEtalon.Stocks)



					{



						lienDossierEtalonUI.PossedeRoleStocks = true;



					}




					if (roleEtalon == RoleEtalon.TVA)



					{



						lienDossierEtalonUI.PossedeRoleTVA = true;

                    }



					if (roleEtalon == RoleEtalon.Caisse)

					{

						lienDossierEtalonUI.PossedeRoleCaisse = true;

					}

				}

			}



			return lienDossierEtalonUI;

		}



		/// <summary>
		/// Rebuilds a link from its UI form. The owning folder id is not read from the UI object;
		/// it comes from the dossierEntrepriseId argument.
		/// </summary>
		public static LienDossierEtalon LienDossierEtalonUIVersLienDossierEtalon(LienDossierEtalonUI lienDossierEtalonUI, Guid dossierEntrepriseId)

        {

			LienDossierEtalon lienDossierEtalon = new LienDossierEtalon();

			lienDossierEtalon.DossierEtalonId = lienDossierEtalonUI.DossierEtalonId;
			lienDossierEtalon.DomaineEtalonId = lienDossierEtalonUI.DomaineDossierEtalonId;

			// This is the only place DossierId is set. Without it, the link would keep the default
			// value of DossierId.
			lienDossierEtalon.DossierId = dossierEntrepriseId;

			lienDossierEtalon.Ordre = lienDossierEtalonUI.NoOrdre;
			lienDossierEtalon.DossierEtalonCode = lienDossierEtalonUI.DossierEtalonCode;
			lienDossierEtalon.EstValide = lienDossierEtalonUI.EstValide;



			// The list is always created, so the result is never null even when no role flag is
			// set.
			lienDossierEtalon.ListeRoleAssocies = new List<RoleEtalon>();



			// The roles are appended in a different order from the folder conversion, starting
			// with Analytique. Example: Comptes and TVA set gives [Comptes, TVA], and adding
			// Caisse makes it [Comptes, TVA, Caisse].
			if (lienDossierEtalonUI.PossedeRoleAnalytique)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Analytique);



			}





			if (lienDossierEtalonUI.PossedeRoleComptes)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Comptes);



			}





			if (lienDossierEtalonUI.PossedeRoleEmpruntsContrats)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.EmpruntsContrats);



			}




			if (lienDossierEtalonUI.PossedeRoleImmos)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Immos);



			}




			if (lienDossierEtalonUI.PossedeRoleJournaux)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Journaux);



			}




			if (lienDossierEtalonUI.PossedeRoleLibelles)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.LibelleAutomatique);



			}




			if (lienDossierEtalonUI.PossedeRoleModelesEcritures)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.ModeleEcriture);



			}




			if (lienDossierEtalonUI.PossedeRoleParamGen)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.ParametresGeneraux);



			}




			if (lienDossierEtalonUI.PossedeRoleStocks)



			{



				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Stocks);



			}




			if (lienDossierEtalonUI.PossedeRoleTVA)



			{
				lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.TVA);

			}

			if (lienDossierEtalonUI.PossedeRoleCaisse)

			{

                lienDossierEtalon.ListeRoleAssocies.Add(RoleEtalon.Caisse);

			}



            return lienDossierEtalon;

		}



		/// <summary>
		/// Converts every UI link in input order and stamps each one with the same
		/// dossierEntrepriseId. An empty input gives an empty list, while a null input fails as
		/// soon as the loop starts.
		/// </summary>
		public static List<LienDossierEtalon> ListeLienDossierEtalonUIVersLienDossierEtalon(List<LienDossierEtalonUI> listeLienDossierEtalonUI, Guid dossierEntrepriseId)

		{

			List<LienDossierEtalon> listeLienDossierEtalon = new List<LienDossierEtalon>();




			foreach (LienDossierEtalonUI lien in listeLienDossierEtalonUI)



			{



				listeLienDossierEtalon.Add(LienDossierEtalonUIVersLienDossierEtalon(lien, dossierEntrepriseId));



			}



			return listeLienDossierEtalon;

		}



		/// <summary>
		/// Converts every domain link in input order through
		/// LienDossierEtalonVersLienDossierEtalonUI. An empty input gives an empty list, and a null
		/// input fails in the loop.
		/// </summary>
		public static List<LienDossierEtalonUI> ListeLienDossierEtalonVersLienDossierEtalonUI(List<LienDossierEtalon> listeLienDossierEtalon)

		{

			List<LienDossierEtalonUI> listeDossierEtalonUI = new List<LienDossierEtalonUI>();




			foreach (LienDossierEtalon lien in listeLienDossierEtalon)

			{

				listeDossierEtalonUI.Add(LienDossierEtalonVersLienDossierEtalonUI(lien));

			}

			return listeDossierEtalonUI;

		}

    }

}
