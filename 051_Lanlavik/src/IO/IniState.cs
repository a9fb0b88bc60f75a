namespace Lanlavik.IO
{
    /// <summary>
    /// Specifies the state of the reader.
    /// </summary>
    public enum IniReadState
    {
        /// <summary>
        /// The close method has been called.
        /// </summary>
        Closed,
        /// <summary>
        /// An IOException has been thrown.
        /// </summary>
        EndOfFile,
        /// <summary>
        /// There is an error in the file. 
        /// For example, A value in a key/value pair is missing and the ThrowExceptions property is on.
        /// </summary>
        Error,
        /// <summary>
        /// Preinitialization and the Read has not been called.
        /// </summary>
        Initial,
        /// <summary>
        /// Reader has no errors and not at end of the file.
        /// </summary>
        Interactive
    }

    /// <summary>
    /// Specifies the state of the writer.
    /// </summary>
    public enum IniWriteState
    {
        /// <summary>
        /// Writer is in the start state.
        /// </summary>
        Start,
        /// <summary>
        /// Reader has no errors and before section in ini file.
        /// </summary>
        BeforeFirstSection,
        /// <summary>
        /// Writer is in a section.
        /// </summary>
        Section,
        /// <summary>
        /// Writer is closed.
        /// </summary>
        Closed
    }

}
