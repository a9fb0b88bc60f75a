/*
 * Validates and resets the report-consultation filter, using the six-month rule from
 * ConsultationRapportTraitementUIRules. The reset keeps the multi-folder flag, dates and content.
 * It fills the folder code from the UI context in single-folder mode and keeps group, sector, site
 * and collaborator only in multi-folder mode.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    public static class FiltreConsultationtRapportTraitementUIRules
    {
        /// <summary>
        /// Negates the strict test, so a DateFin exactly at the six-month cutoff counts as more
        /// than six months old.
        /// </summary>
        public static bool EstDateFinPlusDeSixMois(FiltreConsultationRapportTraitementUI filtre)
        {
            return !ConsultationRapportTraitementUIRules.EstDateMoinsDeSixMois(filtre.DateFin);
        }

        public static bool EstDateDebutMoinsDeSixMois(FiltreConsultationRapportTraitementUI filtre)
        {
            return ConsultationRapportTraitementUIRules.EstDateMoinsDeSixMois(filtre.DateDebut);
        }

        /// <summary>
        /// Returns a new instance, not a modified copy. Type and state lists are not copied, so
        /// they keep the new instance's defaults.
        /// </summary>
        public static FiltreConsultationRapportTraitementUI InitialiserFiltre(
            FiltreConsultationRapportTraitementUI filtre)
        {
            var resultat = new FiltreConsultationRapportTraitementUI
                               {
                                   EstConsultationMultiDossier = filtre.EstConsultationMultiDossier
                               };

            if (!resultat.EstConsultationMultiDossier)
            {
                resultat.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            }
            else
            {
                resultat.CollaborateurResponsable = filtre.CollaborateurResponsable;
                resultat.Groupe = filtre.Groupe;
                resultat.Secteur = filtre.Secteur;
                resultat.Site = filtre.Site;
            }

            resultat.DateDebut = filtre.DateDebut;
            resultat.DateFin = filtre.DateFin;
            resultat.ContenuDuRapport = filtre.ContenuDuRapport;

            return resultat;
        }

        /// <summary>
        /// Adds an error on DateFin only when DateDebut is later. Equal dates are valid. The
        /// returned result carries no value, only errors.
        /// </summary>
        public static BusinessResult EstFiltreValide(FiltreConsultationRapportTraitementUI filtre)
        {
            var resultat = new BusinessResult<bool>();
            if (filtre.DateDebut.CompareTo(filtre.DateFin) > 0)
            {
                resultat.AddError(() => filtre.DateFin, COBusinessErrorKinds.DonneeIncorrecte,
                                  "ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.Erreurs.DatesIncorrectes");
            }

            return resultat;
        }
    }
}
