using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Contexte d'ouverture de l'écran de saisie des écritures
    /// </summary>
    #region class ContexteSaisieEcriture

    public class ContexteSaisieEcriture
    {
        /// <summary>
        /// Masque de saisie
        /// </summary>
        public MasqueSaisieEcriture MasqueSaisieEcriture { get; set; }

        /// <summary>
        /// Mode d'affichage
        /// </summary>
        public ModeAffichageSaisieEcriture ModeAffichage { get; set; }

        /// <summary>
        /// Saisie en lecture seule
        /// </summary>
        public bool EnLectureSeule { get; set; }

        /// <summary>
        /// Ecriture chargée
        /// </summary>
        public Ecriture EcritureChargee { get; set; }

        /// <summary>
        /// Liste des écritures
        /// </summary>
        public IEnumerable<Ecriture> ListeEcriture { get; set; }

        /// <summary>
        /// Id du mouvement à sélectionner
        /// </summary>
        public Nullable<Guid> MvtIdASelectionner { get; set; }

        /// <summary>
        /// Type de saisie
        /// </summary>
        public TypeSaisieEcriture TypeSaisieEcriture { get; set; }

        /// <summary>
        /// Id du modèle d'écriture
        /// </summary>
        public Nullable<Guid> ModeleEcritureId { get; set; }

        /// <summary>
        /// Mode de présentation initial
        /// </summary>
        public Nullable<SwapperMode> ModePresentationInitial { get; set; }
    }

    #endregion
}
