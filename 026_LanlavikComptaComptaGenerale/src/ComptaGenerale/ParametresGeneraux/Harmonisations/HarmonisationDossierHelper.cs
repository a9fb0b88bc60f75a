using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// Classe outil à caractère static qui encapsule l'accès à toutes les méthodes nécessaires dans le cadre du développement 
	/// de l'outil d'harmonisation entre un dossier et son étalon
	/// </summary>
    public static class HarmonisationDossierHelper
    {
		/// <summary>
		/// Méthode permettant de formater un message avec l'indentation demandée
		/// </summary>
		/// <param name="message">message à formater</param>
		/// <param name="niveauIndentation">1 = indentation minimale - 2 = indentation correspondance</param>
		/// <returns>le message indenté</returns>
		public static string FormaterMessage(string message, int niveauIndentation = 1)
		{
			StringBuilder messageNiveauIndentation = new StringBuilder();


			// The message becomes the {0} argument of the format, so braces inside the message are
			// output unchanged.
			messageNiveauIndentation.AppendFormat(DonnerFormatIndentation(niveauIndentation), message);

			return messageNiveauIndentation.ToString();
		}

        /// <summary>
        /// méthode permettant de donner le message détaillé des violations d'un résultat de traitement
        /// </summary>
		/// <param name="businessResult">résultat contenant les violations</param>
		/// <param name="niveauIndentation">1 = indentation minimale - 2 = indentation correspondance</param>
		/// <returns>le message qui décrit toutes les erreurs collectées dans le traitement avec l'application des indentations nécessaires, null s'il n'y a pas de violation</returns>
		public static string DonnerMessageErreur(BusinessResult businessResult, int niveauIndentation = 1)
		{
        
            // A null result and a result without violations both give null rather than an empty
            // string, so callers must test for null.
            if (businessResult != null && businessResult.HasViolations())
            {
                BusinessViolationCollection businessViolationCollection = businessResult.AllViolations();

                StringBuilder libelleErreurDetaille = new StringBuilder();


                // All violations are included, not only errors, each on its own line at the same
                // indentation.
                for (int iBusVio = 0; iBusVio < businessViolationCollection.Count; iBusVio++)
                {
					libelleErreurDetaille.AppendFormat(DonnerFormatIndentation(niveauIndentation), businessViolationCollection[iBusVio].Message);

					// No newline follows the last violation, so the caller decides how the block
					// ends.
					if (iBusVio < businessViolationCollection.Count - 1)
                    {
                        libelleErreurDetaille.Append(Environment.NewLine);
                    }
                }
				return libelleErreurDetaille.ToString();


            }
            return null;
		}

		/// <summary>
		/// Méthode permettant de donner le début d'un message lors du lancement d'un traitement d'harmonisation
		/// </summary>
		/// <param name="messageTraitementResourceId">Identifiant pour le paramétrage des messages</param>
		/// <returns>message de début de traitement</returns>
		public static string DonnerMessageLancementTraitement(string messageTraitementResourceId)
		{
			// The start date and time are read in two separate DateTime.Now calls. Around midnight
			// the date and time may come from different days.
			string debutMessageTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.DateHeureDemarrageTraitement", DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture), DateTime.Now.ToString("HH:mm:ss.FFF", System.Globalization.CultureInfo.CurrentCulture));

			// The message always ends with a newline, unlike the other message builders here.
			return ApplicationResources.Instance.GetString(messageTraitementResourceId) + " " + debutMessageTraitement + Environment.NewLine;

		}

		/// <summary>
		/// Méthode permettant de donner le message de début de traitement d'un exercice
		/// </summary>
		/// <param name="exerciceTraiter">exercice qui va être traité</param>
		/// <returns>message de début de traitement d'exercice</returns>
		public static string DonnerMessageTraitementExercice(Exercice exerciceTraiter)
		{
			// The resource text is built first and then placed after a single tab. Dates use the
			// current culture's short date format.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, DonnerFormatIndentation(1), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.MessageTraitementExercice", exerciceTraiter.DtDeb.ToShortDateString(), exerciceTraiter.DtFin.ToShortDateString()));
		}

		/// <summary>
		/// Méthode permettant de donner le message de début de traitement de deux exercices
		/// </summary>
		/// <param name="premierExerciceTraiter">premier exercice qui va être traité</param>
		/// <param name="deuxiemeExerciceTraiter">second exercice qui va être traité</param>
		/// <returns>message de début de traitement de deux exercice</returns>
		public static string DonnerMessageTraitementDeuxExercices(Exercice premierExerciceTraiter, Exercice deuxiemeExerciceTraiter)
		{
			// The order is start and end of the first exercise, then start and end of the second.
			// The resource expects its placeholders {0}..{3} in that order.
			object[] dates = new object[]
				{
					premierExerciceTraiter.DtDeb.ToShortDateString(),
					premierExerciceTraiter.DtFin.ToShortDateString(),
					deuxiemeExerciceTraiter.DtDeb.ToShortDateString(),
					deuxiemeExerciceTraiter.DtFin.ToShortDateString()
				};
			// The array is passed as the params argument list, so each date fills its own
			// placeholder.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, DonnerFormatIndentation(1), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.MessageTraitementDeuxExercicesPourCpt", dates));
		}

		/// <summary>
		/// Méthode permettant de donner le message de début de traitement d'une correspondance
		/// </summary>
		/// <param name="correspondance">correspondance traitée</param>
		/// <param name="estTraitee">flage permettant de savoir si la correspondance a bien été traitée</param>
		/// <returns>message indenté indiquant si la correspondance a été traitée ou non</returns>
		public static string DonnerMessageTraitementCorrespondance(CorrespondanceHarmo correspondance, bool estTraitee)
		{
			string complementMessageResource = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.MessageCorrespondanceTraitee";
			// The same code pair is reported under the processed or the not-processed resource,
			// depending on the flag.
			if (!estTraitee)
			{
				complementMessageResource = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.MessageCorrespondanceNonTraitee";
			}

			// Correspondances are indented one level deeper than exercise messages, which use
			// level 1.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, DonnerFormatIndentation(2), ApplicationResources.Instance.GetString(complementMessageResource, correspondance.AncienCode, correspondance.NouveauCode));
		}


		/// <summary>
		/// Méthode permettant de donner en string le format d'indentation attendu avant tout affichage de messages de traces pendant l'exécution du service d'harmonisation 
		/// </summary>
		/// <param name="niveauIndentation">niveau d'indentation</param>
		/// <returns>chaîne de format contenant les tabulations suivies de {0}</returns>
		private static string DonnerFormatIndentation(int niveauIndentation)
		{
			// A level of 0 or less gives "{0}" with no tab. Level 2 gives "\t\t{0}".
			string s = string.Empty;
			for (int i = 0; i < niveauIndentation; i++)
			{
				s += "\t"; //on ajoute des tabs
			}
			return s + "{0}";
		}
    }
}
