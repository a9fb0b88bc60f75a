using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
	/// <summary>
	/// Classe Métier pour datatblemanager permettant de fournir des périodes de type : Janvier - Mars (Total)
	/// </summary>
	public class FournisseurPeriode : IFournisseurPeriode
	{
        /// <summary>
        /// Permet de charger les données de période situation pour un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier obligatoire</param>
        /// <param name="exerciceId">Id de l'exercice obligatoire</param>
        /// <returns>Retourne les données de périodes</returns>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
		    // A new object context is built for each call, so nothing cached in a previous call's
		    // context is reused here.
		    var context = new ObjectContext(null);
            return context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);
        }

	    public BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId)
	    {
	        return ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodeParId(dossierId, periodeId);
	    }
	}
}
