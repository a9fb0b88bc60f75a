namespace Lanlavik
{
    /// <summary>
    /// Service d'attente : affiche l'avancement d'un traitement long (titre, état, jauge) et
    /// permet à l'utilisateur de l'annuler.
    /// </summary>
    public interface IWaitService
    {
        /// <summary>
        /// État affiché (texte ou objet).
        /// </summary>
        object Status { get; set; }

        /// <summary>
        /// Titre de l'attente.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Nombre d'étapes de la jauge.
        /// </summary>
        int MaximumStep { get; }

        /// <summary>
        /// Étape courante de la jauge.
        /// </summary>
        int Position { get; set; }

        /// <summary>
        /// Options de l'attente en cours.
        /// </summary>
        WaitOptions Options { get; }

        /// <summary>
        /// Profondeur des attentes imbriquées.
        /// </summary>
        int Deep { get; }

        /// <summary>
        /// Indique si une attente est en cours.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// Indique si l'utilisateur a demandé l'annulation.
        /// </summary>
        bool CheckCancel();

        void DisableCancel();

        void DisableWaitStatus();

        void EnableWaitStatus();

        /// <summary>
        /// Avance la jauge de <paramref name="step"/> étapes.
        /// </summary>
        void Progress(int step);

        /// <summary>
        /// Avance la jauge d'une étape.
        /// </summary>
        void ProgressOne();

        /// <summary>
        /// Place la jauge à l'étape <paramref name="step"/>.
        /// </summary>
        void ProgressTo(int step);

        void ShowWaitStatus();

        /// <summary>
        /// Commence une attente.
        /// </summary>
        void Start(WaitOptions options, int maximumStep, string title, object firstStatus);

        /// <summary>
        /// Commence une attente avec le mode d'affichage <paramref name="displayMode"/>.
        /// </summary>
        void Start(WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title, object firstStatus);

        /// <summary>
        /// Termine l'attente en cours.
        /// </summary>
        void Stop();
    }
}
