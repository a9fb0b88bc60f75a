namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Liste des codes des erreurs lors de la génération des écritures des contrats
    /// </summary>
    public static class EcritureContratErrorsCodes
    {
        /// <summary>Namespace de vues des erreurs des écritures contrats</summary>
        const string Namespace = "ComptaGenerale.Contrat";

        /// <summary>Nom de vue des erreurs des écritures contrats</summary>
        const string ResourceName = "EcritureContratErrors";

        /// <summary>Nom complet de vue des erreurs des écritures contrats</summary>
        const string ResourceNameComplet = Namespace + "." + ResourceName;

        /// <summary>Racine des codes de trace relatifs aux messages d'erreurs des écritures contrats.</summary>
        const string Racine = ResourceNameComplet + ".";

        /// <summary>Compte fournisseur absent</summary>
        public static readonly string CompteFournisseurAbsent = Racine + nameof(CompteFournisseurAbsent);

        /// <summary>Code TVA à regulariser absent</summary>
        public static readonly string CodeTvaARegulariserAbsent = Racine + nameof(CodeTvaARegulariserAbsent);

        /// <summary>préstation présente alors que l'entête n'en a pas</summary>
        public static readonly string PresencePrestationNonAutorisee = Racine + nameof(PresencePrestationNonAutorisee);
    }
}
