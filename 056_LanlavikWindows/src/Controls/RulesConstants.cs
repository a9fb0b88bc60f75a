namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Règles de la grammaire de la calculatrice, repérées par l'index de table de la réduction que rend
    /// l'analyseur GOLD (tables compilées « Calculator.egt » ressource de l'assemblage).
    /// </summary>
    internal enum RulesConstants
    {
        /// <summary>program</summary>
        RULE_PROGRAM,

        /// <summary>expression + multExp</summary>
        RULE_EXPRESSION_PLUS,

        /// <summary>expression - multExp</summary>
        RULE_EXPRESSION_MINUS,

        /// <summary>multExp * negateExp</summary>
        RULE_MULTEXP_TIMES,

        /// <summary>multExp / negateExp</summary>
        RULE_MULTEXP_DIV,

        /// <summary>negateExp</summary>
        RULE_MULTEXP,

        /// <summary>- negateExp</summary>
        RULE_NEGATEEXP_MINUS,

        /// <summary>nombre</summary>
        RULE_VALUE_NOMBRE,

        /// <summary>( expression )</summary>
        RULE_VALUE_LPAREN_RPAREN
    }
}
