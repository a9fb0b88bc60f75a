using System;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Classe de fournissuer de période.
    /// </summary>
    public class FournisseurPeriode : IFournisseurPeriode
    {
        /// <summary>
        /// Récupère la période pour dossierId et periodeId
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="periodeId">identifiant de la période</param>
        public BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId)
        {
            // Delegates straight to the period service; the business result, errors included, is
            // returned unchanged.
            return ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodeParId(dossierId, periodeId);
        }


        /// <summary>
        /// Not available from this provider; callers get NotSupportedException.
        /// </summary>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
            throw new NotSupportedException();
        }
    }
}
