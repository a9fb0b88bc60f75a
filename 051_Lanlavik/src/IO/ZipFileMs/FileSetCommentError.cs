/*
 * Error outcomes when reading or writing an archive comment; None is 0.
 */
namespace Lanlavik.IO.ZipFileMs
{
    internal enum FileSetCommentError
    {
        None = 0,
        StreamVoid = 1,
        CannotSeek = 2,
        ReadingUncomplet = 3,
        StructNotFund = 4,
        WritingUncomplet = 5
    }
}
