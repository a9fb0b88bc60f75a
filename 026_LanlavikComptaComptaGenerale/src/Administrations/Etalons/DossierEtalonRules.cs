namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Linq;

	using Lanlavik.Compta.Common;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Data;

	/// <summary>
	/// Classe concentrant l'ensemble des règles métiers associées à l'entité DossierEtalon
	/// </summary>
	public static class DossierEtalonRules
	{
		#region Méthodes

		/// <summary>
		/// Détermine si le rôle de dossier étalon est proposé par le dossier étalon.
		/// </summary>
		/// <param name="roleControle">Le rôle dossier étalon à controller.</param>
		/// <param name="dossierEtalon">Le dossier étalon à controller.</param>
		/// <returns>True si le rôle dossier étalon est proposé par le dossier étalon, False sinon.</returns>
		public static bool EstRoleProposeParDossierEtalon(RoleEtalon roleControle, DossierEtalon dossierEtalon)
		{
			if (dossierEtalon == null || dossierEtalon.Proprietes.ListeRoleEtalon == null)
			{
				return false;
			}
			else
			{
				// Proprietes is assumed non-null once the file is not null.
				return dossierEtalon.Proprietes.ListeRoleEtalon.Exists(ro => ro == roleControle);
			}
		}

		/// <summary>
		/// Trier la liste de Lien Dossier Etalon par priorité.
		/// </summary>
		/// <param name="listeLienDossierEtalon">La liste de lien dossier étalon à trier.</param>
		/// <returns>La liste triée.</returns>
		public static List<LienDossierEtalon> TrierListeLienDossierEtalonParPriorite(List<LienDossierEtalon> listeLienDossierEtalon)
		{
			// This sorts by highest Ordre first. The LINQ sort is stable, so links with equal
			// Ordre keep their input order. A null list throws.
			return listeLienDossierEtalon.OrderByDescending(lien => lien.Ordre).ToList();
		}

		/// <summary>
		/// Filtrer la liste de Lien Dossier Etalon invalide par priorité.
		/// </summary>
		/// <param name="listeLienDossierEtalon">La liste de lien dossier étalon à filtrer.</param>
		/// <returns>La liste filtrée.</returns>
		public static List<LienDossierEtalon> DonnerListeLienDossierEtalonValide(List<LienDossierEtalon> listeLienDossierEtalon)
		{
			return listeLienDossierEtalon.Where(lien => lien.EstValide).OrderByDescending(lien => lien.Ordre).ToList();
		}

		/// <summary>
		/// Filtrer la liste de Lien Dossier Etalon invalide par priorité.
		/// </summary>
		/// <param name="listeLienDossierEtalon">La liste de lien dossier étalon à filtrer.</param>
		/// <param name="roleEtalon">Un rôle prévu par le lien</param>
		/// <returns>La liste filtrée.</returns>
		public static List<LienDossierEtalon> DonnerListeLienDossierEtalonValide(List<LienDossierEtalon> listeLienDossierEtalon, RoleEtalon roleEtalon)
		{
			// Each link's ListeRoleAssocies must not be null, or the filter throws.
			return listeLienDossierEtalon.Where(lien => lien.EstValide && lien.ListeRoleAssocies.Contains(roleEtalon)).OrderByDescending(lien => lien.Ordre).ToList();
		}

		/// <summary>
		/// Filtrer la liste de Lien Dossier Etalon invalide par priorité.
		/// </summary>
		/// <param name="listeLienDossierEtalon">La liste de lien dossier étalon à filtrer.</param>
		/// <param name="listeRoleEtalon">Les rôles prévus par le lien</param>
		/// <returns>La liste filtrée.</returns>
		public static List<LienDossierEtalon> DonnerListeLienDossierEtalonValide(List<LienDossierEtalon> listeLienDossierEtalon, List<RoleEtalon> listeRoleEtalon)
		{
			// A link qualifies when it shares at least one role with listeRoleEtalon. An empty
			// role list therefore selects nothing.
			return listeLienDossierEtalon
				.Where(lien => lien.EstValide && lien.ListeRoleAssocies.Count(role => listeRoleEtalon.Contains(role)) > 0)
				.OrderByDescending(lien => lien.Ordre)
				.ToList();
		}

		/// <summary>
		/// Donne les autorisations étalon à partir des liens sur les dossiers étalons.
		/// </summary>
		/// <param name="listeLiensDossierEtalon">Les liens dossiers étalons du dossier usage.</param>
		/// <param name="listeDossierEtalon">Les dossiers étalons.</param>
		/// <returns>Les autorisations étalon.</returns>
		public static PropAutorisationEtalon DonnerAutorisationsEtalon(List<LienDossierEtalon> listeLiensDossierEtalon, List<DossierEtalon> listeDossierEtalon)
		{
			PropAutorisationEtalon autorisationEtalon = null;
			List<DossierEtalon> listeDossierEtalonUtilise = new List<DossierEtalon>();
			DossierEtalon ded;
			// Links arrive valid only and sorted by descending Ordre. That fixes the priority
			// order of the used list, which the merge relies on because it takes the first match
			// for each role.
			foreach (LienDossierEtalon lien in DonnerListeLienDossierEtalonValide(listeLiensDossierEtalon))
			{
				// A file matches only when both its Id and its domain agree with the link.
				ded = listeDossierEtalon.FirstOrDefault(d => d.Id.IsEqual(lien.DossierEtalonId) && d.DomaineId == lien.DomaineEtalonId);
				if (ded != null)
				{
					// This overwrites the role list on the DossierEtalon instance taken from the
					// caller's list, narrowing it to the roles the link grants. Repeated calls
					// narrow it further. A file reached by two links is added twice, narrowed by
					// both.
					ded.Proprietes.ListeRoleEtalon = ded.Proprietes.ListeRoleEtalon.Intersect(lien.ListeRoleAssocies).ToList();
					listeDossierEtalonUtilise.Add(ded);
				}
			}

			// The result is null rather than the default permissions when no valid link matches a
			// file.
			if (listeDossierEtalonUtilise != null && listeDossierEtalonUtilise.Count > 0)
			{
				autorisationEtalon = FusionnerAutorisationsEtalon(listeDossierEtalonUtilise);
			}

			return autorisationEtalon;
		}

		/// <summary>
		/// Fusionne les valeurs des autorisations étalons avec les résultats de plusieurs dossiers étalon.
		/// </summary>
		/// <param name="listeDossierEtalon">La liste des dossiers étalons dont les information vont servir à la fusion.</param>
		/// <returns>Les autorisations étalon.</returns>
		public static PropAutorisationEtalon FusionnerAutorisationsEtalon(List<DossierEtalon> listeDossierEtalon)
		{
			// These defaults apply to any role group that no file covers: everything allowed and
			// no entry blocking.
			PropAutorisationEtalon autorisation = new PropAutorisationEtalon
			{
				AutoriseCreationCodeTva = true,
				AutoriseModifCodeTva = true,
				AutoriseCreationJnl = true,
				AutoriseModifJnl = true,
				AutoriseCreationClasseStock = true,
				AutoriseModifClasseStock = true,
				AutoriseCtrlSaisieActi = true,
				AutoriseCtrlSaisieCptActi = true,
				ListeRoleEtalon = new List<RoleEtalon>(),
				CpteblocageSaisieSiCreationImpossible = false
			};

			if (listeDossierEtalon != null && listeDossierEtalon.Count > 0)
			{
				DossierEtalon ded;
				// For each role group, the first file in list order that holds the role supplies
				// the values, and later files are ignored. A file with null Proprietes is skipped
				// by these searches.
				ded = listeDossierEtalon.FirstOrDefault(d => d.Proprietes != null && d.Proprietes.ListeRoleEtalon.Contains(RoleEtalon.Comptes));
				if (ded != null)
				{
					autorisation.CpteblocageSaisieSiCreationImpossible = ded.Proprietes.CpteblocageSaisieSiCreationImpossible;
				}
				ded = listeDossierEtalon.FirstOrDefault(d => d.Proprietes != null && d.Proprietes.ListeRoleEtalon.Contains(RoleEtalon.TVA));
				if (ded != null)
				{
					autorisation.AutoriseCreationCodeTva = ded.Proprietes.AutoriseCreationCodeTva;
					autorisation.AutoriseModifCodeTva = ded.Proprietes.AutoriseModifCodeTva;
				}

				ded = listeDossierEtalon.FirstOrDefault(d => d.Proprietes != null && d.Proprietes.ListeRoleEtalon.Contains(RoleEtalon.Journaux));
				if (ded != null)
				{
					autorisation.AutoriseCreationJnl = ded.Proprietes.AutoriseCreationJnl;
					autorisation.AutoriseModifJnl = ded.Proprietes.AutoriseModifJnl;
				}

				ded = listeDossierEtalon.FirstOrDefault(d => d.Proprietes != null && d.Proprietes.ListeRoleEtalon.Contains(RoleEtalon.ClasseStock));
				if (ded != null)
				{
					autorisation.AutoriseCreationClasseStock = ded.Proprietes.AutoriseCreationClasseStock;
					autorisation.AutoriseModifClasseStock = ded.Proprietes.AutoriseModifClasseStock;
				}

				ded = listeDossierEtalon.FirstOrDefault(d => d.Proprietes != null && d.Proprietes.ListeRoleEtalon.Contains(RoleEtalon.Immos));
				if (ded != null)
				{
					autorisation.AutoriseCtrlSaisieActi = ded.Proprietes.AutoriseCtrlSaisieActi;
					autorisation.AutoriseCtrlSaisieCptActi = ded.Proprietes.AutoriseCtrlSaisieCptActi;
				}

				// Roles from all files are unioned without duplicates. Unlike the searches above,
				// this loop dereferences Proprietes on every file.
				for (int i = 0; i < listeDossierEtalon.Count; i++)
				{
					ded = listeDossierEtalon[i];
					autorisation.ListeRoleEtalon = autorisation.ListeRoleEtalon.Union(ded.Proprietes.ListeRoleEtalon).ToList();
				}
			}

			return autorisation;
		}

		/// <summary>
		/// Vérifie que le libellé de l'étalon est renseigné. (Dans le cas d'un rechargement utilisateur)
		/// </summary>
		/// <param name="libelle">Le libelle de l'étalon a vérifier.</param>
		/// <returns>Le business result.</returns>
		public static BusinessResult VerifierLibelleEtalon(string libelle)
		{
			BusinessResult result = new BusinessResult();
			if (libelle.IsNullOrEmpty())
			{
				// The empty label is reported as an Error-level violation. Callers check the
				// violations rather than catching an exception.
				result.Violations.Add(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Administrations.Etalons.LibelleEtalonObligatoire, BusinessViolationLevel.Error, EtalonErrorsCode.LibelleEtalonObligatoire);
			}
			return result;
		}

		/// <summary>
		/// Permet de savoir si le dossier en paramètre possède un rôle dans le dossier étalon.
		/// </summary>
		/// <param name="dossier">Le dossier usage.</param>
		/// <param name="roleEtalon">Le rôle recherché.</param>
		/// <returns>True s'il possède le rôle, False sinon.</returns>
		public static bool PossedeRole(Dossiers.Dossier dossier, RoleEtalon roleEtalon)
		{
			bool possedeRole = false;
			if (dossier != null && dossier.AutorisationsEtalon != null)
			{
				// ListeRoleEtalon on the permissions is assumed non-null. It is non-null when the
				// permissions were built by FusionnerAutorisationsEtalon.
				possedeRole = dossier.AutorisationsEtalon.ListeRoleEtalon.Any(role => role == roleEtalon);
			}

			return possedeRole;
		}

		/// <summary>
		/// Permet de récuperer le premier lien dossier non standard valide dans la liste pour un role donné. 
		/// Ou le premier lien dossier non standard valide peu importe le rôle si la valeur est nulle
		/// en fonction de la priorité
		/// </summary>
		/// <param name="liens">La liste des liens</param>
		/// <param name="role">Le rôle recherché, peut être nul pour récuperer le premier non standard peu importe le role</param>
		/// <returns>Le premier lien dossier non standard valide</returns>
		public static LienDossierEtalon DonnerPremierLienDossierEtalonNonStandardValide(List<LienDossierEtalon> liens, RoleEtalon? role)
		{
			// A null role falls back to the overload that ignores roles. In both cases links are
			// valid only and in descending Ordre, so the first match returned is the highest
			// priority.
			List<LienDossierEtalon> listeLienATester = role != null ? DonnerListeLienDossierEtalonValide(liens, (RoleEtalon)role) : DonnerListeLienDossierEtalonValide(liens);

			foreach (LienDossierEtalon lien in listeLienATester)
			{
				if (lien.PerimetreDossier != TypePerimetre.Standard)
				{
					return lien;
				}
			}

			return null;
		}

		/// <summary>
		/// Permet de récuperer le premier lien dossier standard valide dans la liste
		/// pour le rôle souhaité si la valeur n'est pas nulle, sinon peu importe le rôle.
		/// </summary>
		/// <param name="liens">La liste des liens</param>
		/// <param name="role">Le rôle recherché, peut être nul pour récuperer le premier standard peu importe le role</param>
		/// <returns>Le premier lien dossier standard valide.</returns>
		public static LienDossierEtalon DonnerPremierLienDossierEtalonStandardValide(List<LienDossierEtalon> liens, RoleEtalon? role)
		{
			List<LienDossierEtalon> listeLienATester = role != null ? DonnerListeLienDossierEtalonValide(liens, (RoleEtalon)role) : DonnerListeLienDossierEtalonValide(liens);

			foreach (LienDossierEtalon lien in listeLienATester)
			{
				if (lien.PerimetreDossier == TypePerimetre.Standard)
				{
					return lien;
				}
			}

			return null;
		}

		/// <summary>
		/// Permet de récuperer le premier lien dossier standard valide au premier niveau de dossiers étalons
		/// </summary>
		/// <param name="liens">La liste des liens</param>
		/// <returns>Le premier lien dossier standard valide</returns>
		public static LienDossierEtalon DonnerPremierLienDossierEtalonStandardPremierNiveau(List<LienDossierEtalon> liens)
		{
			// No validity filter or sorting is applied here. The first link in input order that is
			// Standard with Ordre 0 is returned, or null if there is none.
			foreach (LienDossierEtalon lien in liens)
			{
				if (lien.PerimetreDossier == TypePerimetre.Standard && lien.Ordre == 0)
				{
					return lien;
				}
			}

			return null;
		}

		/// <summary>
		/// Permet de créer une clé de confiance par défaut pour un étalon.
		/// </summary>
		/// <param name="domaineId">L'id du domaine</param>
		/// <param name="codeEtalon">Le code de l'étalon</param>
		/// <returns>La clé de confiance par défaut</returns>
		public static string CreerCleConfianceParDefaut(int domaineId, string codeEtalon)
		{
			// The domain is formatted with the invariant culture. For example, domaine 12 and code
			// "ABC" give "$-12-ABC", and a null code gives "$-12-".
			return string.Format(CultureInfo.InvariantCulture, "$-{0}-{1}", global::System.Convert.ToString(domaineId, CultureInfo.InvariantCulture), codeEtalon);
		}

		/// <summary>
		/// Permet de créer la clé de confiance pour l'étalon en paramètre
		/// </summary>
		/// <param name="domaineId">L'id du domaine</param>
		/// <param name="codeEtalon">Le code de l'étalon</param>
		/// <returns>La clé de confiance pour l'étalon</returns>
		public static string CreerCleConfiance(int domaineId, string codeEtalon)
		{
			// This currently yields exactly the default key.
			return CreerCleConfianceParDefaut(domaineId, codeEtalon);
		}
		#endregion
	}
}
