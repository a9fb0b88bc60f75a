using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIRules
{
    internal static class ParametresRenduEditionUIRules
    {
        /// <summary>
        /// Met à jour la copie PDF et le droit sur cette copie
        /// </summary>
        /// <param name="etat">Etat</param>
        /// <param name="parametresRenduEdition">Vue des paramètres qui composent le rendu</param>
        public static void MettreAJourCopiePDF(Etat etat, ParametresRenduEditionView parametresRenduEdition)
        {
            // In this mode the PDF copy is always off and the right is NotActivated, whatever the
            // state says.
            if (ApplicationHelper.EstTortaliaLive())
            {
                parametresRenduEdition.CopiePDF = false;
                parametresRenduEdition.CopiePDFDansGEDRightType = RightType.None;
                return;
            }

            if (etat != null)
            {
                // Interdit: copy off and the option inaccessible. Facultatif: copy off but the
                // user may tick it. Force: copy on and still accessible.
                switch (etat.Version.CopiePdf)
                {
                    case ModeGeneration.Interdit:
                        parametresRenduEdition.CopiePDF = false;
                        parametresRenduEdition.CopiePDFDansGEDRightType = RightType.Hidden;
                        break;
                    case ModeGeneration.Facultatif:
                        parametresRenduEdition.CopiePDF = false;
                        parametresRenduEdition.CopiePDFDansGEDRightType = RightType.Update;
                        break;
                    case ModeGeneration.Force:
                        parametresRenduEdition.CopiePDF = true;
                        parametresRenduEdition.CopiePDFDansGEDRightType = RightType.Update;
                        break;
                    default:
                        // Rien à faire.
                        return;
                }
            }
            else
            {
                // With no state the copy is off but left open for the user to choose.
                parametresRenduEdition.CopiePDF = false;
                parametresRenduEdition.CopiePDFDansGEDRightType = RightType.Update;
            }
        }

        /// <summary>
        /// Met à jour la qualité VISUEL.
        /// </summary>
        /// <param name="etat">Etat.</param>
        /// <param name="qualiteParDefaut">Qualité par défault.</param>
        /// <param name="parametresRenduEditionView">Vue des paramètres qui composent le rendu.</param>
        public static void MettreAJourQualiteVisuel(Etat etat, QualiteImpression qualiteParDefaut, ParametresRenduEditionView parametresRenduEditionView)
        {
            // The state's default quality takes precedence. The passed default is used only when
            // there is no state.
            if (etat != null)
            {
                parametresRenduEditionView.Qualite = etat.Version.QualiteImpressionDefaut;
            }
            else
            {
                parametresRenduEditionView.Qualite = qualiteParDefaut;
            }
        }

        /// <summary>
        /// Applique les régles métier sur la détermination de la qualité d'impression d'une forme.
        /// </summary>
        /// <param name="qualiteLancementEtat">Qualité assortie à l'édition</param>
        /// <param name="etatForme">Instance de la forme</param>
        /// <returns>La qualité d'impression déterminée</returns>
        public static QualiteImpression DeterminerQualiteImpressionForme(QualiteImpression qualiteLancementEtat, EtatForme etatForme)
        {
			QualiteImpression qualiteImpression;

            // Draft launches use the form's draft quality when it has one, otherwise Brouillon.
            // Every other launch quality uses the form's normal quality, otherwise the launch
            // quality itself. etatForme must not be null.
            if (qualiteLancementEtat == QualiteImpression.Brouillon)
            {
                if (etatForme.QualiteBrouillon.HasValue)
                {
                    qualiteImpression = etatForme.QualiteBrouillon.Value;
                }
                else
                {
                    qualiteImpression = QualiteImpression.Brouillon;
                }
            }
			else
			{
				if (etatForme.QualiteNormale.HasValue)
				{
					qualiteImpression = etatForme.QualiteNormale.Value;
				}
				else
				{
					qualiteImpression = qualiteLancementEtat;
				}
			}
            return qualiteImpression;
        }
    }
}
