namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Une ligne de trace détaillée écrite par <see cref="TraceHelper.AppendLine"/> : l'émetteur, l'appel
    /// tracé, sa cible et un commentaire.
    /// </summary>
    public class TraceParameter
    {
        /// <summary>
        /// Objet émetteur, décrit par <see cref="TraceHelper.ToDescription"/>.
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// Précision ajoutée à la description de l'émetteur (nom de propriété...).
        /// </summary>
        public string SenderDescriptionSup { get; set; }

        /// <summary>
        /// Nom de l'événement, de la méthode ou de la commande tracé.
        /// </summary>
        public string CallName { get; set; }

        /// <summary>
        /// Sorte d'appel tracé.
        /// </summary>
        public CallType CallType { get; set; }

        /// <summary>
        /// Cible de l'appel.
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Commentaire libre.
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Argument de l'appel.
        /// </summary>
        public string Argument { get; set; }

        /// <summary>
        /// Indique si l'événement a été traité.
        /// </summary>
        public string Handled { get; set; }

        /// <summary>
        /// Place de la ligne dans l'indentation : début ou fin d'un bloc, ou ligne simple.
        /// </summary>
        public TraceAppendLineMode Mode { get; set; }
    }
}
