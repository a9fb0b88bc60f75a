/*
 * Declares the WCF contract for declarations (Declaration) and their instalments
 * (DeclarationAcompte) in a dossier. It covers initialising the list from a Periode, an Exercice
 * and DeclarationParametrage settings, loading declarations between two dates, saving additions,
 * changes and deletions in one call, saving the bank accounts of a DeclarationBase, and reading
 * string pairs or declarations by code lists. Results come back wrapped in
 * Lanlavik.Data.BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="IDeclarationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDeclarationServiceDynamic_ForWCF
    {
        /// <summary>
        /// Initialisation receives the period, fiscal year and parameter list as full objects, so
        /// the service works from what the caller sends for them rather than from ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult InitialiserListeDeclaration(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exo, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.DeclarationParametrage> listeDeclParam);
        /// <summary>
        /// niveauContenu is sent as a NiveauContenuDeclaration value together with the date range
        /// that bounds the declarations returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Declaration>> ObtenirListeDeclaration(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations.NiveauContenuDeclaration niveauContenu);
        /// <summary>
        /// Additions and changes travel as full objects and deletions as Guid lists, for
        /// declarations and instalments alike, all for the one dossierId, so a screen can send
        /// every pending change in a single request; an empty sequence leaves that kind of change
        /// out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeDeclarationEtAcompteAPlat(System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Declaration> listeDeclarationAAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Declaration> listeDeclarationAModifier, System.Collections.Generic.IEnumerable<System.Guid> listeDeclarationASupprimerId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationAcompte> listeAcompteAAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationAcompte> listeAcompteAModifier, System.Collections.Generic.IEnumerable<System.Guid> listeAcompteASupprimerId, System.Guid dossierId);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCompteBancaireDeclarationBase(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationBase declBase);
        /// <summary>
        /// The result maps strings to strings for the criterion codes passed in, evaluated against
        /// dateFinPeriode; no dossier is given for this lookup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, string>> ObtenirDeclCritereGeneration(System.Collections.Generic.List<string> codesDeclarationCritere, System.DateTime dateFinPeriode);
        /// <summary>
        /// Takes a list of report codes and a dossier and returns Declaration objects, as opposed
        /// to the string dictionary of the previous operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Declaration>> ObtenirCodesParamEtCriterePourListeCodeEtat(System.Collections.Generic.List<string> codesEtats, System.Guid dossierId);
    }
}
