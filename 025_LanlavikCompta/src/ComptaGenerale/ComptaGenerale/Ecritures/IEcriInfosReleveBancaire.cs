using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de l'opération de relevé bancaire dont provient une écriture.
    /// </summary>
    public interface IEcriInfosReleveBancaire
    {
        /// <summary> Identifiant de l'opération. </summary>
        string IdentifiantOperation { get; set; }

        /// <summary> Ordre de l'opération. </summary>
        int Ordre { get; set; }

        /// <summary> Date de valeur. </summary>
        DateTime? DateValeur { get; set; }

        /// <summary> Etat de l'opération. </summary>
        EtatOperationReleveBancaire Etat { get; set; }

        /// <summary> Catégorie de libellé. </summary>
        Guid? LibelleCategorieId { get; set; }

        /// <summary> Code du type d'opération bancaire. </summary>
        string TypeOperationBancaireCode { get; set; }

        /// <summary> L'opération est reconnue automatiquement. </summary>
        bool EstReconnuAuto { get; set; }

        /// <summary> L'opération est saisie manuellement. </summary>
        bool EstSaisieManuelle { get; set; }

        /// <summary> L'opération est ventilée. </summary>
        bool EstVentilee { get; set; }

        /// <summary> L'opération est qualifiée en collaboratif. </summary>
        bool QualifCollaboratif { get; set; }

        /// <summary> Date de la dernière qualification. </summary>
        DateTime? DateDerniereQualification { get; set; }

        /// <summary> Date de mise à disposition en collaboratif. </summary>
        DateTime? DateDispoCollaboratif { get; set; }

        /// <summary> Date de mise à disposition de l'équipe du client. </summary>
        DateTime? DateDispoClientEquipe { get; set; }

        /// <summary> Date d'envoi. </summary>
        DateTime? DateEnvoyee { get; set; }

        /// <summary> Date de mise à disposition du comptable. </summary>
        DateTime? DateDispoComptable { get; set; }

        /// <summary> Libellés complémentaires. </summary>
        List<LibelleReleveBancaire> LibellesComplementaires { get; set; }
    }
}
