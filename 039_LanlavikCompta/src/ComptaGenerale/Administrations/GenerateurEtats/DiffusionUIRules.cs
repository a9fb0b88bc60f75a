using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Comprend les fonctions utilitaires de l'interface propres au Générateur d'états.
	/// </summary>
	public static class DiffusionUIRules
	{
        #region Constantes

        /// <summary>
        /// Key read and written in the compta section of the user ini file; reading and writing
        /// must use the same key or the saved folder is never found again.
        /// </summary>
        private const string CstRepertoireUtilisateurSvg = "RepSvgEtatFormePrefUti";
        /// <summary>
        /// Fallback when the ini entry is missing or blank, so callers always get a non-empty
        /// folder.
        /// </summary>
        private const string CstRepertoireParDefaut = @"C:\";

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Retourne le filtre par défaut de la recherche des fichiers SVG.
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre des informations à récupérer</param>
        /// <returns> Filtre </returns>
        public static FiltreSvgGE DonnerFiltreSvgParDefaut(Guid perimetreId)
        {
            // Default search shows report definitions only, with an empty bug-number list, limited
            // to the given perimeter.
            return new FiltreSvgGE { EstEtatSelectionne = true, EstFormeSelectionne = false, ListeNoBug = new List<string>(), PerimetreId = perimetreId };
        }

        /// <summary>
		/// Vérifie que les paramètres passés par l'utilisateur sont cohérents pour 
		/// sauvegarder le panier en cours.
		/// </summary>
		/// <param name="panier">Panier en cours</param>
		/// <returns>Résultats de la vérification</returns>
		public static BusinessResult EstParametrageSauvegardeValide(PanierSvgGEView panier)
		{
			// Every check runs and adds to one result, so the user sees all errors at once rather
			// than only the first.
			BusinessResult resRetour;
			BusinessResult resVerifRepertoireExiste;
			resRetour = new BusinessResult();
			// Il faut sélectionner au moins un état/une forme dans le panier
			if (EnumerableHelper.IsNullOrEmpty(panier.ListeEtatForme.ListeEtat) &&
				EnumerableHelper.IsNullOrEmpty(panier.ListeEtatForme.ListeForme))
			{
				resRetour.AddError
				(
					() => panier.ListeEtatForme,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrPanierVide"
				);
			}
			// Il faut saisir un nom de fichier et un répertoire de sauvegarde
			if (EnumerableHelper.IsNullOrEmpty(panier.Repertoire))
			{
				resRetour.AddError
				(
					() => panier.Repertoire,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrFichierRepertoireObligatoire"
				);
			}
			if (EnumerableHelper.IsNullOrEmpty(panier.NomFichier))
			{
				resRetour.AddError
				(
					() => panier.NomFichier,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrFichierRepertoireObligatoire"
				);
			}
			// Vérifie si le répertoire existe bien
			resVerifRepertoireExiste = VerifierExistenceRepertoire(panier);
			// The folder result is merged whether or not it failed, so a folder creation error is
			// reported to the user.
			resRetour.Merge(resVerifRepertoireExiste);
			// The file name is checked only once the folder exists or was created, because that
			// check builds a full path and may delete a file inside that folder.
			if (resVerifRepertoireExiste.IsSuccess)
			{
				resRetour.Merge(VerifierNomFichier(panier));
			}
			// Il faut un domaine si le transfert de propriété est coché.
			if (panier.EstTransfertPropriete)
			{
				if (!panier.DomaineTransfertPropriete.HasValue)
				{
					resRetour.AddError
					(
						() => panier.DomaineTransfertPropriete,
						COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrDomaineObligatoire"
					);
				}

				// Les domaines transverses ne sont exportables que dans les postes Lanlavik et dans le Domaine Lanlavik
				if (panier.DomaineTransfertPropriete.HasValue)
				{
					// Domain values up to 102 are the cross-cutting domains; any higher value is
					// accepted here without further checks.
					if (panier.DomaineTransfertPropriete.Value <= 102)
					{
						// All three conditions must hold to keep a domain up to 102: an employee
						// machine, the POSTESL command-line flag set (false when absent), and the
						// domain equal to the Lanlavik domain. If any one fails, the error is
						// added.
						if (!ApplicationHelper.TryIsEmployeeMachine() ||// n'est pas un poste "Lanlavik"
							!CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL, false) || //ou est un poste PRI "non SL" 
							panier.DomaineTransfertPropriete.Value != Lanlavik.CFGIP.Common.Rules.DomaineRules.ObtenirDomaineLanlavik()) // ou est autre chose que le domaine LANLAVIK						
						{
							resRetour.AddError
							(
								() => panier.DomaineTransfertPropriete,
								COBusinessErrorKinds.DonneeIncorrecte,
								"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrDomaineIncorrect"
							);
						}
					}
				}
			}
			// Une version au moins des états/formes doit être sauvegardée
			if (!panier.EstVersionEnCoursSauvegardee && !panier.EstVersionEnProductionSauvegardee && !panier.EstVersionEnTestSauvegardee && !panier.EstVersionArchiveeSauvegardee)
			{
				// The same error is attached to each of the four version flags so that every
				// checkbox is marked, not only the first one.
				resRetour.AddError(() => panier.EstVersionEnCoursSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => panier.EstVersionEnProductionSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => panier.EstVersionEnTestSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => panier.EstVersionArchiveeSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
			}
			return resRetour;
		}

        /// <summary>
		/// Vérifie que le modèle passé par l'utilisateur est cohérents pour le sauvegarder
		/// </summary>
		///	<param name ="modele">Modèle en cours</param>
		/// <returns>Résultats de la vérification</returns>
		public static BusinessResult EstModeleSauvegardeValide(ModeleSvgGEView modele)
		{
			// Unlike a basket, a model has no folder check, but it needs a code and a file name.
			BusinessResult resRetour = new BusinessResult();

			// Il faut sélectionner au moins un état/une forme dans le modèle
			if (EnumerableHelper.IsNullOrEmpty(modele.ListeEtatForme.ListeEtat) && EnumerableHelper.IsNullOrEmpty(modele.ListeEtatForme.ListeForme))
			{
				resRetour.AddError
				(
					() => modele.ListeEtatForme,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEForm.ErrPanierVide"
				);
			}

			// Il faut saisir un nom de fichier
			if (EnumerableHelper.IsNullOrEmpty(modele.NomFichier))
			{
				resRetour.AddError
				(
					() => modele.NomFichier,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEForm.ErrFichierObligatoire"
				);
			}

			// Une version au moins des états/formes doit être sauvegardée
			if (!modele.EstVersionEnCoursSauvegardee && !modele.EstVersionEnProductionSauvegardee && !modele.EstVersionEnTestSauvegardee && !modele.EstVersionArchiveeSauvegardee)
			{
				resRetour.AddError(() => modele.EstVersionEnCoursSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => modele.EstVersionEnProductionSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => modele.EstVersionEnTestSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");
				resRetour.AddError(() => modele.EstVersionArchiveeSauvegardee,
					COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrVersionSvgObligatoire");

			}

			// Il faut saisir un code
			if (EnumerableHelper.IsNullOrEmpty(modele.Code))
			{
				resRetour.AddError
				(
					() => modele.Code,
					COBusinessErrorKinds.DonneeIncorrecte,
					"ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEForm.ErrCodeVide"
				);
			}
			return resRetour;
		}

        /// <summary>
        /// Vérifie que tous les éléments à sauvegarder appartiennent au domaine ouvert par le poste. Dans le cas contraire, 
        /// et pour éviter d'écraser tout ou partie des états/formes appartenant à d'autres domaines,
        /// on retourne false afin d'empêcher l'exportation.
        /// </summary>
        /// <param name="panier">Panier à exporter</param>
        /// <returns>false, si l'exportation du panier est impossible sur le domaine ouvert courant.</returns>
        public static bool EstProprietaireDesElementsDeLaSauvegarde(PanierSvgGE panier)
        {
            // Returns true for a null basket, a null list or empty lists, so an empty basket never
            // blocks export.
            bool res = true;
            if (panier != null && panier.ListeEtatForme != null)
            {
                if (!EnumerableHelper.IsNullOrEmpty(panier.ListeEtatForme.ListeEtat))
                {
                    // The check stops at the first element whose domain differs from the domain
                    // open on this machine.
                    res = panier.ListeEtatForme.ListeEtat.FirstOrDefault(e => e.DomaineId != ClientContext.Current.DomainId) == null;
                }
                // Forms are checked only while every report definition so far matches the current
                // domain.
                if (res == true && !EnumerableHelper.IsNullOrEmpty(panier.ListeEtatForme.ListeForme))
                {
                    res = panier.ListeEtatForme.ListeForme.FirstOrDefault(e => e.DomaineId != ClientContext.Current.DomainId) == null;
                }
            }
            return res;
        }

        /// <summary>
        /// Retourne la couleur de l'état/forme en fonction de sa présence dans le panier.
        /// </summary>
        /// <param name="estDansPanier">false si pas dans le panier</param>
        /// <returns>Le code couleur</returns>
        public static SolidColorBrush ObtenirCouleurEtatFormeDansPanier(bool estDansPanier)
        {
            if (estDansPanier)
            {
                return Brushes.Blue;
            }
            return Brushes.DimGray;
        }

        /// <summary>
        /// Permet de récupérer le chemin de sauvegarde utilisateur dans le fichier .ini INFOS_DIVERSES, clé CstRepertoireUtilisateurSvg
        /// </summary>
        /// <returns>Répertoire de sauvegarde, par défaut : C:\</returns>
        public static string ObtenirCheminRepertoireDeSauvegardeParDefaut()
        {
            String accessRepertoireParamUtilisateur;
            // The sender is disposed right after the single ini read.
            using (CommonInteropServiceSender interopSender = new CommonInteropServiceSender())
            {
                accessRepertoireParamUtilisateur = interopSender.LireEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, CstRepertoireUtilisateurSvg);
            }
            if (string.IsNullOrWhiteSpace(accessRepertoireParamUtilisateur))
            {
                accessRepertoireParamUtilisateur = CstRepertoireParDefaut;
            }
            return accessRepertoireParamUtilisateur;
        }

        /// <summary>
        /// Permet de définir le chemin de sauvegarde utilisateur dans le fichier .ini INFOS_DIVERSES, clé CstRepertoireUtilisateurSvg
        /// </summary>
        /// <param name="repertoire">Répertoire de sauvegarde</param>
        public static void DefinirCheminRepertoireDeSauvegardeParDefaut(string repertoire)
        {
            // A blank folder is never written, so it cannot overwrite a preference set earlier.
            if (!String.IsNullOrWhiteSpace(repertoire))
            {
                using (CommonInteropServiceSender interopSender = new CommonInteropServiceSender())
                {
                    interopSender.ModifierEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, CstRepertoireUtilisateurSvg, repertoire);
                }
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Tries to create a folder that does not exist yet. A blank folder adds no error here,
        /// because the caller reports it separately. Creation errors are attached to the Repertoire
        /// member.
        /// </summary>
        public static BusinessResult VerifierExistenceRepertoire(PanierSvgGEView panier)
		{
			BusinessResult resRetour = new BusinessResult();
			// Vérifie si le répertoire saisi existe sinon tente de le créer
			if (!String.IsNullOrWhiteSpace(panier.Repertoire) && !Directory.Exists(panier.Repertoire))
			{
				// Creation runs during validation, so a folder may be created even when other
				// checks then fail.
				var tmpResCreationRepertoire = DirectoryHelper.CreateDirectory(panier.Repertoire);
				if (!tmpResCreationRepertoire.IsSuccess)
				{
					foreach (BusinessViolation curViolation in tmpResCreationRepertoire.Violations)
					{
						resRetour.AddError
						(
							() => panier.Repertoire,
							curViolation.ErrorKind,
							curViolation.Message
						);
					}
				}
			}
			return resRetour;
		}

		/// <summary>
		/// Vérifie si le nom de fichier saisi par l'utilisateur est déjà présent dans le répertoire spécifié
		/// </summary>
		/// <param name="panier">Le panier en cours</param>
		/// <returns>Le résultats de la vérification</returns>
		private static BusinessResult VerifierNomFichier(PanierSvgGEView panier)
		{
			BusinessResult resRetour = new BusinessResult();

			// Vérifie l'extension du fichier aux. L'extension ne doit pas être prise en compte dans la comparaison.
			if (!String.IsNullOrWhiteSpace(panier.Repertoire) && !String.IsNullOrWhiteSpace(panier.NomFichier))
			{
				// Appends the save extension when it is missing, compared without regard to case.
				// This changes panier.NomFichier itself, so the caller sees the completed name.
				if (!panier.NomFichier.EndsWith(SauvegardeHelper.ExtensionWEZ, StringComparison.OrdinalIgnoreCase))
				{
					panier.NomFichier += SauvegardeHelper.ExtensionWEZ;
				}

				string cheminFichierComplet = null;
				// GetFullPath normalizes the combined path. A path that is too long becomes a user
				// error rather than an exception, and the unresolved path is shown in the message.
				// A name with characters not allowed in a path is also reported as a user error.
				try
				{
					// Calcul du chemin complet du fichier que l'utilisateur veut enregistrer
					cheminFichierComplet = Path.Combine(panier.Repertoire, panier.NomFichier);
					cheminFichierComplet = Path.GetFullPath(cheminFichierComplet);
				}
				catch (PathTooLongException)
				{
					resRetour.AddError
					(
						() => (panier.NomFichier),
						COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrCheminFichierCompletTropLong",
						cheminFichierComplet
					);
				}
				catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException)
				{
					resRetour.AddError
					(
						() => (panier.NomFichier),
						COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.NomFichierContientCaractereInterdit"
					);
				}

				// When the path could not be resolved, the unresolved combined path is tested
				// here.
				if (File.Exists(cheminFichierComplet))
				{
					// Asking the user and deleting the file happen during validation, so once the
					// user confirms, the existing file is gone even if other checks fail later.
					MessageBoxResult choix = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.MessageFichierExiste", panier.NomFichier));
					switch (choix)
					{
						// OK deletes the file now so the later save can write it fresh. Access or
						// IO failures become errors on NomFichier instead of being thrown.
						case MessageBoxResult.OK:
							try
							{
								// Tentative de suppression du fichier pour pouvoir ensuite l'écraser.
								File.Delete(cheminFichierComplet);
							}
							catch (UnauthorizedAccessException exDroits)
							{
								resRetour.Merge(GererExceptionSuppressionFichierImpossible(panier, exDroits.Message));
							}
							catch (IOException exIO)
							{
								resRetour.Merge(GererExceptionSuppressionFichierImpossible(panier, exIO.Message));
							}
							break;
						// Cancel blocks the save with an error. Any other dialog result adds
						// nothing.
						case MessageBoxResult.Cancel:
							resRetour.AddError
							(
								() => (panier.NomFichier),
								COBusinessErrorKinds.DonneeIncorrecte,
								"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.ErrFichierExiste"
							);
							break;
					}
				}
			}
			return resRetour;
		}

		/// <summary>
		/// Traite l'exception de suppression de fichier en ajoutant l'erreur aux messages de 
		/// retour de BusinessResult
		/// </summary>
		/// <param name="panier">Panier en cours</param>
		/// <param name="message">Message de l'exception</param>
		/// <returns>Résultat de la vérification</returns>
		private static BusinessResult GererExceptionSuppressionFichierImpossible(PanierSvgGEView panier, string message)
		{
			BusinessResult resRetour = new BusinessResult();
			resRetour.AddError
			(
				() => panier.NomFichier,
				COBusinessErrorKinds.DonneeIncorrecte,
				"ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm.SuppressionFichierImpossible", message
			);
			return resRetour;
		}

		public static FiltreHistoSvgGE DonnerFiltreHistoSvgGEParDefaut()
		{
			// The default history filter covers the last two months up to now and shows both save
			// types.
			return new FiltreHistoSvgGE { AfficherRemonteeSauvegarde = true, AfficherSauvegarde = true, DateDebut = DateTime.Now.AddMonths(-2), DateFin = DateTime.Now };
		}

		/// <summary>
		/// Détermine si la date de modification du fichier sur le serveur est plus recente que celle sur le poste client.
		/// </summary>
		/// <param name="dateFichier">La date de modification du fichier sur le poste client ou récupérée dans le bloc CFG via un appel serveur</param>
		/// <param name="dateModificationEnBase">La date de modification du fichier sur le serveur</param>
		/// <returns>true si le fichier sur le posteclient est plus ancien</returns>
		public static bool? EstDateModificationEnBasePlusRecente(DateTime? dateFichier, DateTime? dateModificationEnBase)
		{
			// Returns null when the server date is missing or not after DateTime.MinValue, meaning
			// there is nothing to compare.
			bool? reponse = null;
			if (dateModificationEnBase.HasValue && DateHelper.IsGreaterThan(dateModificationEnBase.Value, DateTime.MinValue))
			{
				// A missing client date gives false, not null. For example, a server date of 10
				// March against a client date of 1 March gives true.
				reponse = dateFichier.HasValue && DateHelper.IsGreaterThan(dateModificationEnBase, dateFichier);
			}
			return reponse;
		}

		#endregion
	}
}
