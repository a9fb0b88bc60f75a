using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Informations de synthèse concernant un compte bancaire à l'import du relevé
    /// </summary>
    public class RapportImportParCompteBancaire
    {
        /// <summary>
        /// Numero de compte comptable
        /// </summary>
        public string NumeroCompteComptable { get; set; }

        /// <summary>
        /// Numero de compte bancaire
        /// </summary>
        public string NumeroCompteBancaire { get; set; }

        /// <summary>
        /// Nombre d'opérations créées
        /// </summary>
        public Int32 NombreOperation { get; set; }

        /// <summary>
        /// Date de la première opération
        /// </summary>
        public DateTime DatePremiereOperation { get; set; }

        /// <summary>
        /// Date de la dernière opération
        /// </summary>
        public DateTime DateDerniereOperation { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
        public Guid CompteBancaireId { get; set; }

        /// <summary>
        /// Set outside this class; nothing here ties it to DatePremiereOperation or
        /// DateDerniereOperation.
        /// </summary>
        public bool EstDateExercice { get; set; }

        /// <summary>
        /// Code banque
        /// </summary>
        public string CodeBanque { get; set; }

        /// <summary>
        /// Code guichet
        /// </summary>
        public string CodeGuichet { get; set; }
    }
}
