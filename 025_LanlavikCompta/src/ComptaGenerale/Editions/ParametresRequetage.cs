using Lanlavik.Reporting.Data.ReportDescription;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{

	#region Declaration
	/// <summary>
	/// Classe contenant les identifiants des paramètres saisies par utilisateur pour une Edition.
	/// </summary>
	[DataContract]
	public class ParametresRequetage
	{

        /// <summary>
        /// Iteration demandée
        /// </summary>
        [DataMember]
        public Iteration IterationDemandee { get; set; }

        /// <summary>
        /// Numero de ligne (si resume)
        /// </summary>
        [DataMember]
        public long NumeroLigne { get; set; }

        /// <summary>
        /// infoLogTableBranche
        /// </summary>
        [DataMember]
        public InfoLogTableBranche InfoLogTableBranche { get; set; }

        /// <summary>
        /// branche
        /// </summary>
        [DataMember]
        public BrancheIteration Branche { get; set; }

        /// <summary>
        /// Filtres (DateDebut, DateFin, etc...)
        /// </summary>
        [DataMember]
        public FiltresEdition Filtres { get; set; }

        /// <summary>
        /// Liste des critères d'éditions
        /// </summary>
        [DataMember]
        public CriteresEditionBase Criteres { get; set; }

        /// <summary>
        /// Corrélation entre itération et champ clé valorisée
        /// </summary>
        [DataMember]
        public List<CorrespondanceIterationChampCleValorisee> CorrespondancesIterationChampCleValorisee{ get; set; }
	}
	#endregion

}
