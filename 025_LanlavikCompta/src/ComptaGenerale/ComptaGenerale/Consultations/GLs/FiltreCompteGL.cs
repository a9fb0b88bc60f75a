using System;
using System.Collections.Generic;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs 
{
	/// <summary>
	/// Permet la sélection des comptes d'un dossier
	/// </summary>
	public class FiltreCompteGL 
	{
        #region Propriétés

        /// <summary>
        /// DossierId
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Liste des Exercices Id
        /// </summary>
        public List<Guid> ListeExerciceId { get; set; }

        #endregion
	}
}
