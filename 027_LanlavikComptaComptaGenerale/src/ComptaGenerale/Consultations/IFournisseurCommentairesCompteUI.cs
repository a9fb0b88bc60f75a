using System;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Fournit aux commentaires des comptes les périodes dont ils dépendent.
    /// </summary>
    public interface IFournisseurCommentairesCompteUI
    {
        /// <summary>
        /// Charge la période couvrant l'exercice, hors situation.
        /// </summary>
        BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charge une période par son identifiant.
        /// </summary>
        BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Charge la période qui se termine à la date donnée.
        /// </summary>
        BusinessResult<Periode> ChargerPeriodeParDtFin(Guid dossierId, DateTime dateFin);
    }
}
