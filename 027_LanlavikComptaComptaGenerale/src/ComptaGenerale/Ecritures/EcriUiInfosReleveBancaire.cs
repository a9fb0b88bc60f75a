using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de l'opération de relevé bancaire d'une écriture en saisie.
    /// </summary>
    public class EcriUiInfosReleveBancaire : IEcriInfosReleveBancaire
    {
        /// <summary>
        /// Identifiant du relevé bancaire
        /// </summary>
        public Guid ReleveBancaireId { get; set; }

        /// <summary>
        /// Identifiant de l'opération
        /// </summary>
        public string IdentifiantOperation { get; set; }

        /// <summary>
        /// Ordre de l'opération
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Date de valeur
        /// </summary>
        public DateTime? DateValeur { get; set; }

        /// <summary>
        /// Etat de l'opération
        /// </summary>
        public EtatOperationReleveBancaire Etat { get; set; }

        /// <summary>
        /// Catégorie de libellé
        /// </summary>
        public Guid? LibelleCategorieId { get; set; }

        /// <summary>
        /// Code du type d'opération bancaire
        /// </summary>
        public string TypeOperationBancaireCode { get; set; }

        /// <summary>
        /// L'opération est reconnue automatiquement
        /// </summary>
        public bool EstReconnuAuto { get; set; }

        /// <summary>
        /// Reconnaissance automatique de premier niveau
        /// </summary>
        public bool RecoAuto1 { get; set; }

        /// <summary>
        /// Reconnaissance automatique de deuxième niveau
        /// </summary>
        public bool RecoAuto2 { get; set; }

        /// <summary>
        /// Reconnaissance automatique de troisième niveau
        /// </summary>
        public bool RecoAuto3 { get; set; }

        /// <summary>
        /// L'opération est saisie manuellement
        /// </summary>
        public bool EstSaisieManuelle { get; set; }

        /// <summary>
        /// L'opération est ventilée
        /// </summary>
        public bool EstVentilee { get; set; }

        /// <summary>
        /// L'opération est qualifiée en collaboratif
        /// </summary>
        public bool QualifCollaboratif { get; set; }

        /// <summary>
        /// Date de la dernière qualification
        /// </summary>
        public DateTime? DateDerniereQualification { get; set; }

        /// <summary>
        /// Date de mise à disposition en collaboratif
        /// </summary>
        public DateTime? DateDispoCollaboratif { get; set; }

        /// <summary>
        /// Date de mise à disposition de l'équipe du client
        /// </summary>
        public DateTime? DateDispoClientEquipe { get; set; }

        /// <summary>
        /// Date d'envoi
        /// </summary>
        public DateTime? DateEnvoyee { get; set; }

        /// <summary>
        /// Date de mise à disposition du comptable
        /// </summary>
        public DateTime? DateDispoComptable { get; set; }

        /// <summary>
        /// Libellés complémentaires
        /// </summary>
        public List<LibelleReleveBancaire> LibellesComplementaires { get; set; }

        /// <summary>
        /// Eléments de l'écriture alimentés par la reconnaissance
        /// </summary>
        public EcriUiInfosReconnaissanceReleveBancaire ElementsReconnus { get; set; }
    }
}
