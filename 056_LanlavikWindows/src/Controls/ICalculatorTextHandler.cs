namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Adaptateur entre la calculatrice et une zone de saisie.
    /// </summary>
    internal interface ICalculatorTextHandler
    {
        /// <summary>
        /// Retourne l'équation saisie dans la zone.
        /// </summary>
        string GetEquation();

        /// <summary>
        /// Remplace l'équation saisie dans la zone par le résultat donné.
        /// </summary>
        void SetEquation(string equation);

        /// <summary>
        /// Indique si la zone n'accepte que des nombres.
        /// </summary>
        bool AcceptsNumbersOnly { get; }

        /// <summary>
        /// Position du curseur dans la zone.
        /// </summary>
        int Position { get; }

        /// <summary>
        /// Indique si la zone peut être modifiée.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Format d'affichage de la zone.
        /// </summary>
        string FormatText { get; }
    }
}
