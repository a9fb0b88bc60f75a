/*
 * Records the user's chosen action together with the selected dossier's id, which is nullable so
 * that no dossier can be selected, and its code and label.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public class ChoixUtilisateurEntreeDossierUI
    {
        public TypeActionUtilisateurEntreeDossier ChoixUtilisateur { get; set; }
        public Guid? DossierSelectionne { get; set; }
        public string CodeDossierSelectionne { get; set; }
        public string LibelleDossierSelectionne { get; set; }
    }
}
