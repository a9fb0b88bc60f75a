namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Critères de reconnaissance et alimentation d'un libellé automatique, contrôlés à la saisie comme à l'échange
    /// </summary>
    public interface ILibelleAutomatique
    {
        /// <summary>
        /// Libellé de la pièce alimenté
        /// </summary>
        string LibellePiece { get; }

        /// <summary>
        /// Libellé de reconnaissance de l'opération
        /// </summary>
        string LibelleReconnaissance { get; }

        /// <summary>
        /// Code opération de reconnaissance
        /// </summary>
        string CodeOperation { get; }

        /// <summary>
        /// Code opération SEPA de reconnaissance
        /// </summary>
        string CodeOperationSEPA { get; }

        /// <summary>
        /// Numéro d'opération de reconnaissance
        /// </summary>
        string NumeroOperation { get; }

        /// <summary>
        /// Montant minimum de reconnaissance
        /// </summary>
        decimal? MontantMini { get; }

        /// <summary>
        /// Montant maximum de reconnaissance
        /// </summary>
        decimal? MontantMaxi { get; }

        /// <summary>
        /// Indique si le libellé automatique porte des critères de reconnaissance
        /// </summary>
        bool EstCritereReconnaissance { get; }

        /// <summary>
        /// Indique si le libellé automatique est utilisé en saisie
        /// </summary>
        bool EstLibelleSaisie { get; }
    }
}
