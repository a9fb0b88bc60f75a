/*
 * Carries, as plain settable properties with no logic of their own, an optional stored operation
 * beside the received entry identifiers, state, modification dates and debit and credit amounts.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau;

public class DonneesCalculDeterminationEchangeReleveBancaire
{
    /// <summary>
    /// Left null when no stored operation is supplied.
    /// </summary>
    public OperationReleveBancaire? OperationEnBase { get; set; }

    public IdFonctionnelEcriture EcritureRecueIdFonctionnel { get; set; }

    public Guid? EcritureRecueIdTechnique { get; set; }

    public DateTime? DateModificationEcritureRecue { get; set; }

    public EtatOperationReleveBancaire EtatOperationRecue { get; set; }

    public DateTime? DateModificationOperationRecue { get; set; }

    public DateTime? DateDispoCollaboratif { get; set; }

    public DateTime? DateEnvoyee { get; set; }

    public DateTime? DateDispoComptable { get; set; }

    /// <summary>
    /// Debit and credit are separate nullable values, and nothing here requires exactly one to be
    /// set.
    /// </summary>
    public decimal? MontantDebit { get; set; }

    public decimal? MontantCredit { get; set; }
}
