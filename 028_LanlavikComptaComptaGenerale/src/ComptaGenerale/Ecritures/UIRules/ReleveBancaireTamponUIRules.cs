using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;
using System.Windows.Media;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// UIRules du tampon de relevé bancaire.
    /// </summary>
    public static class ReleveBancaireTamponUIRules
    {
        /// <summary>
        /// Permet de donner la couleur à appliquer pour l'affichage du montant d'un tampon de relevé bancaire (noir si positif; rouge si négatif).
        /// </summary>
        /// <param name="montant">Montant est la valeur du montant à traiter.</param>
        /// <returns>La couleur à appliquer en UI.</returns>
        public static SolidColorBrush DonnerCouleurAffichageMontantTampon(decimal montant)
        {
            // Zero counts as non-negative and is shown in black.
            if (montant < 0)
            {
                return Brushes.Red;
            }
            return Brushes.Black;
        }

        /// <summary>
        /// Construit le commentaire du total élément du tampon du relevé bancaire.
        /// </summary>
        /// <param name="nombreOperations">Nombre d'opérations correspondant aux éléments du filtre.</param>
        /// <param name="etatOperation">Etat des opérations correspondant aux éléments du filtre.</param>
        /// <returns>Le commentaire à afficher pour le total des éléments du tampon du relevé bancaire.</returns>
        public static string ConstruireCommentaireLigneTampon(int nombreOperations, EtatOperationReleveBancaireTampon etatOperation)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(
                ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.ElementCommentaire",
                nombreOperations,
                ApplicationResources.Instance.GetString("ReferenceResources.CO_COMMUN.EtatOperationReleveBancaireTampon." + etatOperation)));

            return sb.ToString();
        }

        /// <summary>
        /// Construit le commentaire du total des opérations qui ont été rejétées pendant l'import du tampon de relevé bancaire.
        /// </summary>
        /// <param name="nombreOperations">Le nombre d'opérations qui ont été rejetées.</param>
        /// <returns>Le commentaire à afficher pour le total des éléments rejetés du tampon du relevé bancaire.</returns>
        public static string ConstruireCommentaireLigneRejeteeTampon(int nombreOperations)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(
                ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.ConstruireCommentaireLigneRejeteeTampon",
                nombreOperations));

            return sb.ToString();
        }

        /// <summary>
        /// Construit le libellé à afficher pour le filtre.
        /// </summary>
        /// <param name="dateDebut">La date de début de la plage des dates du filtre.</param>
        /// <param name="dateFin">La date de fin de la plage des dates du filtre.</param>
        /// <returns>Le libellé du filtre.</returns>
        public static string ConstruireLibelleFiltreReplie(DateTime dateDebut, DateTime dateFin)
        {
             return ApplicationResources.Instance.GetString(
                 "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon."
                 + "ConsultationTamponReleveBancaireForm.LibelleFiltreReplie",
                dateDebut.ToShortDateString(),
                dateFin.ToShortDateString());
        }

        /// <summary>
        /// Permet de recupérer le message utilisatuer à afficher à la fin d'un traitement d'import.
        /// </summary>
        /// <param name="etatRapportTraitement">Etat du traitement d'import.</param>
        /// <returns>Le message utilisateur à afficher à la fin d'un traitement d'import.</returns>
        public static string RecupererMessageFinTraitement(TreatmentState etatRapportTraitement)
        {
            string message = string.Empty;
            // Only Ok and Avanced have their own messages; every other state, including any added
            // later, falls back to the failure message.
            switch (etatRapportTraitement)
            {
                case TreatmentState.Success:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageImportOK");
                    break;

                case TreatmentState.InProgress:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageImportAvertissement");
                    break;

                default:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageImportKO");
                    break;
            }
            return message;
        }
    }
}
