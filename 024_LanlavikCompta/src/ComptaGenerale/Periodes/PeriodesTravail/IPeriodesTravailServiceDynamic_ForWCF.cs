using System;
using Lanlavik.Compta.ComptaGenerale;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// The wire contract is named IPeriodesTravailService.
    /// </summary>
    [ServiceContract(Name = "IPeriodesTravailService")]
	[StandardFaults]
    public interface IPeriodesTravailServiceDynamic_ForWCF
    {
		/// <summary>
		/// Saves a list in one call. The dossier is not a separate argument, so it must come from
		/// the items in the list.
		/// </summary>
		[OperationContract]
        BusinessResult EnregistrerPeriodesTravail(List<PeriodeTravail> listePeriodeTravail);        
		
		/// <summary>
		/// ChargerPeriodeTravail below reads one period by type. This one returns the dossier's
		/// full list.
		/// </summary>
		[OperationContract]
        BusinessResult<List<PeriodeTravail>> ChargerListePeriodeTravail(System.Guid dossierId);        
		
		/// <summary>
		/// Receives the whole default Exercice object, not its id, so the caller must pass an
		/// up-to-date copy.
		/// </summary>
		[OperationContract]
        BusinessResult MajPeriodesSuiteExerciceParDefaut(int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceParDefaut);        
		
		[OperationContract]
        BusinessResult<PeriodeTravail> ChargerPeriodeTravail(Guid idDossier, Enumerations.TypePeriodeTravail typePeriodeTravail);        
		
		/// <summary>
		/// Si la date est non null on utilise cette nouvelle date comme date fin pour les périodes de travail,     sinon on recalcul la nouvelle date de fin par rapport à la dernière date d'harmonisation et     en fonction de la valeur de la préférence COR_MIN_HARMONISATION.
		/// </summary>
		/// <returns></returns>
		[OperationContract]
        BusinessResult MajPeriodesSuiteHarmonisation(int domaineId, Guid dossierId, DateTime? dateFinSpecifique);        
    }
}
