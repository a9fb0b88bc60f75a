using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Paramètres de dépacemenet encapsulés
    /// </summary>
    public class SuppressionPrealableEcritureCollaboratif
    {
        /// <summary>
        /// Identifiant du traitement de suppr.
        /// </summary>
        public Guid TraitementId { get; set; }

        /// <summary>
        /// Authenfication
        /// </summary>
        public string Utilisateur { get; set; }

        /// <summary>
        /// Selection criteria for the entries to delete before integration. This class has no
        /// DataContract, so it is not carried by the DataContract serializer.
        /// </summary>
        public FiltreSuppressionPrealableEcriture Filtre { get; set; }

        /// <summary>
        /// Appelant = Prestataire ?
        /// </summary>
        public bool EstAppelantPrestataire { get; set; }

        /// <summary>
        /// Permet la suppression de l'exercice N1
        /// </summary>
        public bool EstRecuperationEcriANouveauExtournesExo1Coche { get; set; }

        /// <summary>
        /// Permet la suppression de l'exercice N2.
        /// </summary>
        public bool EstRecuperationEcriANouveauExtournesExo2Coche { get; set; }

        /// <summary>
        /// Permet de vérifier s'il y'a des déclarations de la TVA synchronisées.
        /// </summary>
        public List<DeclarationTVAEchangesPrest> ListeDeclarationTvaSelectionnees { get; set; }
    }
}
