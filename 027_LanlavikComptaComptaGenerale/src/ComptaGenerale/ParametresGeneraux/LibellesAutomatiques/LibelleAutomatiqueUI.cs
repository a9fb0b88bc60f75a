/*
 * UI form of an automatic label. It holds recognition criteria such as the piece and recognition
 * labels, operation, SEPA and bank codes, an amount range, movement data and a journal, together
 * with accounts, categories and the entry direction. Each of nineteen value properties has a
 * matching Est...Actif flag. The flags are stored separately from the values, so a field can keep
 * its value while switched off; nothing in this class links a flag to its value.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class LibelleAutomatiqueUI : ILibelleAutomatique
    {
        /// <summary>
        /// Both are nullable, so an instance can carry either scope, both or none; nothing here
        /// requires one of them.
        /// </summary>
        public int? DomaineId { get; set; }
        public Guid? DossierId { get; set; }
        public Guid Id { get; set; }
        public string LibellePiece { get; set; }
        public string LibelleReconnaissance { get; set; }
        public string CodeOperation { get; set; }
        public string CodeOperationSEPA { get; set; }
        public string CodeEtablissement { get; set; }
        /// <summary>
        /// The bounds are nullable and independent. Nothing here checks that MontantMini does not
        /// exceed MontantMaxi, and each bound has its own Actif flag below.
        /// </summary>
        public decimal? MontantMini { get; set; }
        public decimal? MontantMaxi { get; set; }
        public string LibelleMouvement { get; set; }
        public string NumeroMouvement { get; set; }
        public bool AlimentationCommentaireEcriture { get; set; }
        public string CodeCptTresorerie { get; set; }
        public string CodeCptAutresJournaux { get; set; }
        public TypeSoldeLibAuto? SensSaisie { get; set; }
        public string NumeroOperation { get; set; }
        public bool EstCritereReconnaissance { get; set; }
        public bool EstLibelleSaisie { get; set; }
        public Guid? CategorieDetecteeId { get; set; }
        public Guid? CategorieAlimenteeId { get; set; }
        public string CompteEngagement { get; set; }
        public TypeLibelleAuto? TypeLibelle { get; set; }
        public string CodeJournal { get; set; }

        /// <summary>
        /// Not initialised, so the list is null until it is assigned.
        /// </summary>
        public List<LibelleComplementaire> LibellesComplementaires { get; set; }

        #region Propriétés EstActif

        /// <summary>
        /// Each flag pairs with the value property of similar name above, for example
        /// EstLibMouvementActif with LibelleMouvement. Id, DomaineId, DossierId,
        /// EstCritereReconnaissance, EstLibelleSaisie and LibellesComplementaires have no flag.
        /// </summary>
        public bool EstLibellePieceActif { get; set; }
        public bool EstLibReconnaissanceActif { get; set; }
        public bool EstCodeOperationActif { get; set; }
        public bool EstCodeOperationSEPAActif { get; set; }
        public bool EstCodeEtablissementActif { get; set; }
        public bool EstNumeroOperationActif { get; set; }
        public bool EstSensSaisieActif { get; set; }
        public bool EstMontantMiniActif { get; set; }
        public bool EstMontantMaxiActif { get; set; }
        public bool EstCodeCptTresorerieActif { get; set; }
        public bool EstCodeCptAutresJournauxActif { get; set; }
        public bool EstLibMouvementActif { get; set; }
        public bool EstNumeroMouvementActif { get; set; }
        public bool EstAlimentationCommentaireEcritureActif { get; set; }
        public bool EstCategorieDetecteeIdActif { get; set; }
        public bool EstCategorieAlimenteeIdActif { get; set; }
        public bool EstCompteEngagementActif { get; set; }
        public bool EstTypeLibelleActif { get; set; }
        public bool EstCodeJournalActif { get; set; } 
        #endregion
    }
}
