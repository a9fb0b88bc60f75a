/*
 * Describes an EDI generation request for a dossier and liasse code, with one entry per recipient
 * in a list. The full constructor fixes the identifying fields, which are read-only afterwards,
 * while EtatGeneration and DateDerniereMiseAJour stay settable so the state can be updated in
 * place.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    public class DemandeGenerationEDIUI
    {
        #region Constructeurs
        /// <summary>
        /// This constructor leaves every get-only property at its default value (empty Guids, null
        /// strings, null list), and these properties cannot be assigned later.
        /// </summary>
        public DemandeGenerationEDIUI() { }

        /// <summary>
        /// Constructeur de la classe <see cref="DemandeGenerationEDIUI"/>
        /// </summary>
        public DemandeGenerationEDIUI(Guid id, Guid dossierId, string codeLiasse, EtatGenerationEDIUI etatGeneration, DateTime dateDerniereMiseAJour,
            Guid? treatmentReportId, List<DemandeGenerationEDIParDestinataireUI> listeDeclarationDestinataire,
            string millesime, Guid periodeId)
        {
            Id = id;
            DossierId = dossierId;
            CodeLiasse = codeLiasse;
            EtatGeneration = etatGeneration;
            DateDerniereMiseAJour = dateDerniereMiseAJour;
            TreatmentReportId = treatmentReportId;
            // The list reference is stored as given, so the caller and this object share the same
            // list.
            ListeDeclarationDestinataire = listeDeclarationDestinataire;
            Millesime = millesime;
            PeriodeId = periodeId;
        }
        #endregion

        #region Propriétés
        public Guid Id { get; }
        public Guid DossierId { get; }
        public string CodeLiasse { get; }
        public EtatGenerationEDIUI EtatGeneration { get; set; }
        public DateTime DateDerniereMiseAJour { get; set; }
        public Guid? TreatmentReportId { get; }
        public List<DemandeGenerationEDIParDestinataireUI> ListeDeclarationDestinataire { get; }
        public string Millesime { get; }
        public Guid PeriodeId { get; }
        #endregion
    }
}
