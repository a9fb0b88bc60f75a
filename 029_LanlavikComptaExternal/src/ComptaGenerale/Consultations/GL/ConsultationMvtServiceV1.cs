using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.GL
{
    /// <summary>
    /// Service externe de consultation des mouvements (grand livre) - V1.
    /// </summary>
    public class ConsultationMvtServiceV1
    {
        /// <summary>
        /// Solde d'un compte du dossier à la fin de la période du filtre, cumulé depuis le début de l'exercice
        /// qui contient cette date : débit moins crédit (un solde créditeur est négatif).
        /// </summary>
        /// <param name="contexte">Contexte externe d'appel</param>
        /// <param name="paramFiltre">Filtre : dossier, compte et période</param>
        /// <returns>Le solde du compte ; 0 sans dossier, compte, période ou exercice</returns>
        public static BusinessResult<decimal> DonneSoldeCompte(ExternalContextV1 contexte, ParamFiltreConsultationGLV1 paramFiltre)
        {
            ServiceContext.Current.CopyFromExternalContext(contexte);
            BusinessResult<decimal> resultat = new BusinessResult<decimal>();

            if (paramFiltre == null || !paramFiltre.DossierId.HasValue || !paramFiltre.CompteId.HasValue || paramFiltre.Periode == null)
            {
                return resultat;
            }

            DateTime dateFin = paramFiltre.Periode.DateFin;
            BusinessResult<Guid?> lectureExercice = new ExerciceService().DonnerExerciceIdDepuisDate(paramFiltre.DossierId.Value, dateFin);
            resultat.Merge(lectureExercice);
            if (!lectureExercice.IsSuccess || GuidHelper.IsNullOrEmpty(lectureExercice.Value))
            {
                return resultat;
            }

            ParamCalculCptBalance paramCalcul = new ParamCalculCptBalance
            {
                DossierId = paramFiltre.DossierId.Value,
                ExerciceId = lectureExercice.Value.Value,
                DateFin = dateFin,
                CalculerQte = false
            };
            paramCalcul.ListeCompteId.Add(paramFiltre.CompteId.Value);

            BusinessResult<List<ResultatCalculCptBalance>> lectureSolde = new BalanceService().CalculSoldeCptBalance(paramCalcul, null);
            resultat.Merge(lectureSolde);
            if (lectureSolde.IsSuccess && lectureSolde.Value != null && lectureSolde.Value.Count > 0)
            {
                ResultatCalculCptBalance solde = lectureSolde.Value[0];
                resultat.Value = solde.TypeSoldeMontant == TypeSoldeAttendu.Crediteur ? -solde.SoldeMontant : solde.SoldeMontant;
            }

            return resultat;
        }
    }
}
