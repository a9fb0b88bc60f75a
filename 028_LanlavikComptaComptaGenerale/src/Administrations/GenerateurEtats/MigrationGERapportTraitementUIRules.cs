using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Builds the plain text report shown after report layouts and forms are migrated to the report
	/// generator. Its text comes from resources under ResxMigrationGERules.
	/// </summary>
	public static class MigrationGERapportTraitementUIRules
	{
		/// <summary>
		/// Méthode permettant de générer le rapport de traitement de la migration en fonction des états et des formes migrées
		/// </summary>
		/// <param name="listeIdentifiantsEtats">La liste des états migrés</param>
		/// <param name="listeIdentifiantsFormes">La liste des identifiants des formes migrées</param>
		/// <param name="listeRetourMigrationVarDico">La liste des informations dictionnaire de la migration</param>
		/// <param name="br">Les informations du business result</param>
		/// <param name="aMigrerEtat">Est ce que vous migrez un état ?</param>
		/// <param name="aMigrerForme">Est ce que vous migrez une forme ?</param>
		public static string GenererContenuRapportTraitement(List<IdentifiantEtat> listeIdentifiantsEtats, List<IdentifiantForme> listeIdentifiantsFormes,
			List<RetourMigrationVarDico> listeRetourMigrationVarDico, BusinessResult br,
			bool aMigrerEtat, bool aMigrerForme)
		{
			StringBuilder contenu = new StringBuilder();

			// Migrated layouts are listed before forms, and both come before errors and warnings.
			// Each list section is empty when its list is null or empty.
			contenu.Append(ContenuRapportTraitementEtats(listeIdentifiantsEtats));
			contenu.Append(ContenuRapportTraitementForme(listeIdentifiantsFormes, listeRetourMigrationVarDico));

			if (br.HasViolations(BusinessViolationLevel.Error))
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".ErreurMigration"));
				// Each error line is prefixed with a tab so it sits under its heading.
				foreach (var message in br.AllErrors())
				{
					contenu.AppendFormatLine("\t{0}", message.Message);
				}
			}
			if (br.HasViolations(BusinessViolationLevel.Warning))
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".AvertissementMigration"));
				foreach (var message in br.AllWarnings())
				{
					contenu.AppendFormatLine("\t{0}", message.Message);
				}
			}

			// The "none migrated" line is added only when that kind was requested. The form line
			// is shown only when no layout migration was requested, so a combined request reports
			// at most the layout line.
			if (aMigrerEtat && listeIdentifiantsEtats.IsNullOrEmpty())
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".AucunEtatMigre"));
			}

			// When the form list is empty here, the form section above was skipped, so this line
			// is the only form output.
			if (!aMigrerEtat && aMigrerForme && listeIdentifiantsFormes.IsNullOrEmpty())
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".AucuneFormeMigree"));
			}

			return contenu.ToString();
		}

		/// <summary>
		/// Méthode permettant d'obtenir tous les messages d'une forme
		/// </summary>
		/// <param name="listeIdentifiantsFormes">La liste des formes migrees</param>
		/// <param name="listeRetourMigrationVarDico">La liste des informations migrées depuis le dico</param>
		private static string ContenuRapportTraitementForme(List<IdentifiantForme> listeIdentifiantsFormes, List<RetourMigrationVarDico> listeRetourMigrationVarDico)
		{
			StringBuilder contenu = new StringBuilder();

			if (listeIdentifiantsFormes.IsNotNullOrEmpty())
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".MirgationForme"));
				foreach (var forme in listeIdentifiantsFormes)
				{
					// The resource string is a format with two slots, filled with the form code
					// and its localised type.
					contenu.AppendFormatLine("\t" + ApplicationResources.Instance.GetString(ResxMigrationGERules + ".CodeEtTypeFormeMigree"),
							forme.Code,
							EnumHelper.GetResourceString(forme.TypeForme));

					if (listeRetourMigrationVarDico.IsNotNullOrEmpty())
					{
						// Dictionary messages are matched to a form by code, perimeter and numeric
						// type id together. Two forms sharing a code but differing in type or
						// perimeter therefore keep separate messages.
						var retourMigrationVarDico = listeRetourMigrationVarDico.Where(v => v.IdentifiantFormeInterop.Code.Equals(forme.Code) && v.IdentifiantFormeInterop.PerimetreId.Equals(forme.PerimetreId) && v.IdentifiantFormeInterop.TypeFormeId.Equals(EnumHelper.GetNumericValue(forme.TypeForme)));

						foreach (var message in retourMigrationVarDico)
						{
							if (message.MessageRapports.IsNotNullOrEmpty())
							{
								foreach (var messageErreur in message.MessageRapports)
								{
									// The resource key depends on the message's error type. The
									// component code, variable and message text fill that format.
									contenu.AppendFormatLine("\t\t" + ApplicationResources.Instance.GetString(FormeRules.ObtenirTypeMessageErreur(messageErreur.TypeErreur)),
										messageErreur.CodeComposant, messageErreur.Variable, messageErreur.MessageErreur);
								}
							}
						}
					}
				}
				// A blank line separates this section from the text that follows.
				contenu.AppendLine();
			}
			return contenu.ToString();
		}

		/// <summary>
		/// Méthode permettant d'obtenir tous les messages d'un état
		/// </summary>
		/// <param name="listeIdentifiantsEtats">La liste des états migrees</param>
		private static string ContenuRapportTraitementEtats(List<IdentifiantEtat> listeIdentifiantsEtats)
		{
			StringBuilder contenu = new StringBuilder();

			if (listeIdentifiantsEtats.IsNotNullOrEmpty())
			{
				contenu.AppendFormatLine(ApplicationResources.Instance.GetString(ResxMigrationGERules + ".MirgationEtat"));
				foreach (var etat in listeIdentifiantsEtats)
				{
					contenu.AppendFormatLine("\t" + ApplicationResources.Instance.GetString(ResxMigrationGERules + ".CodeEtTypeEtatMigre"),
						etat.Code,
						EnumHelper.GetResourceString(etat.TypeEtat));
				}
				contenu.AppendLine();
			}
			return contenu.ToString();
		}

		/// <summary>
		/// Méthode permettant de supprimer les warnings
		/// </summary>
		/// <param name="br">Les informations du business result</param>
		public static BusinessResult SupprimerWarningEtat(BusinessResult br)
		{
			// Returns a new result holding only warnings. Errors in br are not copied, and br
			// itself is left unchanged.
			BusinessResult resBR = new BusinessResult();

			foreach (var message in br.AllWarnings())
			{
				// Drops the "layout already migrated" and "layout not found" warnings. Every other
				// warning is copied with its kind and message.
				if (!message.ErrorKind.Equals(COBusinessErrorKinds.Administration.GenerateurEtat.WarningEtatDejaMigre) &&
				    !message.ErrorKind.Equals(COBusinessErrorKinds.Administration.GenerateurEtat.WarningEtatIntrouvable))
				{
					resBR.AddWarning(message.ErrorKind, message.Message);
				}
			}
			return resBR;
		}

		private static string ResxMigrationGERules { get; } = "ComptaGenerale.Administrations.GenerateurEtats.MigrationGERules";
	}
}
