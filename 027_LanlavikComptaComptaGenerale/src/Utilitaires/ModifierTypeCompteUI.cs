using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// UIEntity de la modification du type des comptes
    /// </summary>
    public class ModifierTypeCompteUI
    {
        /// <summary>
        /// Type des comptes sélectionnés
        /// </summary>
        public TypeCompte SelectionTypeCompte { get; set; }

        /// <summary>
        /// Nouveau type des comptes
        /// </summary>
        public TypeCompte? NouveauTypeCompte { get; set; }

        /// <summary>
        /// Identifiant du compte centralisateur des comptes passés en auxiliaires
        /// </summary>
        public Guid? CompteCentralisateurId { get; set; }

        /// <summary>
        /// Liste des comptes dont le type est modifié
        /// </summary>
        public List<Compte> ListeComptes { get; set; }
    }
}
