using System;

namespace Lanlavik
{
    public enum WaitDialogMode
    {
        Jauge = 0,
        Message = 1,
        Animate = 2,

        #region Synonymes

        Progress = Jauge,
        ProgressBar = Jauge,
        ProgressBarAndStatus = Jauge,
        ProgressBarMessage = Jauge,
        ProgressOne = Jauge,
        Progression = Jauge,
        Progressive = Jauge,
        WithProgress = Jauge,
        WithProgressLine = Jauge,
        OneStepProgress = Jauge,
        WaitLabelProgressBar = Jauge,
        NonModalAvecBarre = Jauge,
        Half = Jauge,
        Standard = Jauge,
        Normal = Jauge,
        Regular = Jauge,
        Modal = Jauge,
        ModalDialog = Jauge,
        ModalWithCancel = Jauge,
        Dialog = Jauge,
        ShowAndModal = Jauge,
        ClientModal = Jauge,
        Main = Jauge,
        FullScreen = Jauge,
        PopUp = Jauge,
        WaitForm = Jauge,
        Manual = Jauge,
        ShowDialogInThreads = Jauge,
        ShowStayOpen = Jauge,
        Cancelable = Jauge,
        WithoutCancellation = Jauge,
        NoEventPump = Jauge,
        NoWarnings = Jauge,
        ClosePrevious = Jauge,
        DisplayDuring = Jauge,
        Delayed = Jauge,
        VisibleAfterOneSecond = Jauge,
        OnWaiting = Jauge,
        Taskbar = Jauge,
        OnlyText = Message,
        Simple = Message,
        None = Message,
        NotVisible = Message,
        Undefined = Message,
        Animated = Animate,
        Animation = Animate,
        BusyCircle = Animate,
        Indeterminate = Animate,
        IndeterminateProgressBarWithMessage = Animate,
        Infinite = Animate,
        Marquee = Animate,
        ShowMarqueeProgressBar = Animate,
        Spinning = Animate,
        Undetermined = Animate,

        #endregion
    }

    /// <summary>
    /// Flags enum: None must stay zero so that "no option" tests as an empty set.
    /// </summary>
    [Flags()]
    public enum WaitOptions
    {
        None = 0,
        Cancelable = 1,

        #region Synonymes

        Default = None,
        WaitDefault = None,
        NoOptions = None,
        NoCancel = None,
        DisableCancel = None,
        NoCount = None,
        Delayed = None,
        MessageBox = None,
        Numeric = None,
        Progress = None,
        ProgressOne = None,
        ShowLongProgressBar = None,
        ShowProgression = None,
        SupportsStatus = None,
        CanCancel = Cancelable,
        Cancellable = Cancelable,
        CancelConfirmation = Cancelable,
        EnabledCancelOption = Cancelable,

        #endregion
    }
}
