/*
 * Data-contract criteria for entries to delete: start and end dates, an int ExerciceTransitionBDD
 * and an emitter container, serialized in that order.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class CriteresGlobauxEcrituresASupprimerInterop
    {
        #region Propriétés

        /// <summary>
        /// Nothing here checks that DateDebut is not after DateFin.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DateDebut { get; set; }

        [DataMember(Order = 2)]
        public DateTime DateFin { get; set; }

        [DataMember(Order = 3)]
        public int ExerciceTransitionBDD { get; set; }

        [DataMember(Order = 4)]
        public EmetteurEcritureInteropCollectionContainer Emetteurs { get; set; }

        #endregion
    }
}
