using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using System;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Classe contenant les paramétres à transmettre pour créer le formulaire permettant
    /// de créer, modifier ou supprimer un libellé automatique.
    /// </summary>
    public class ParamCreationLibelleAutomatiqueUI
    {
        /// <summary>
        /// Form mode: create, modify or delete.
        /// </summary>
        public ModeCreationLibelleAutomatique ModeUtilisationForm { get; set; }
        public Guid ExerciceId { get; set; }
        public LibelleAutomatiqueUI LibelleAutomatique { get; set; }
        /// <summary>
        /// Handler called to save the label. The form relies on it being set for updates; the
        /// result reports success or errors.
        /// </summary>
        public Func<LibelleAutomatique, BusinessResult> UpdateDataHandler { get; set; }
        public IObjectProvider parentModule { get; set; }
    }
}
