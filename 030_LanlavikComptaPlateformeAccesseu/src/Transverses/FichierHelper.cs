/*
 * Turns file deletion and directory creation into calls that report the caught filesystem
 * exceptions as errors in a new BusinessResult instead of throwing them, so callers check the
 * returned result for errors.
 */
using System;
using System.IO;
using System.Security;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    static class FichierHelper
    {
        internal static BusinessResult DeleteFile(string fileName)
        {

            BusinessResult br = new BusinessResult();
            // A missing file is not treated as an error: nothing is deleted and the result comes
            // back without errors.
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (DirectoryNotFoundException exc)
                {
                    // Each catch below records the same SuppressionImpossible kind with the
                    // exception message; exception types not listed still propagate to the caller.
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, exc.Message);
                }
                catch (IOException exc)
                {
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, exc.Message);
                }

                catch (NotSupportedException exc)
                {
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, exc.Message);
                }
                catch (SecurityException exc)
                {
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, exc.Message);
                }
                catch (UnauthorizedAccessException exc)
                {
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, exc.Message);
                }
            }
            return br;
        }
        internal static BusinessResult CreateDirectory(string directory)
        {
            BusinessResult br = new BusinessResult();
            try
            {

                // An existing directory is left untouched, and failures here are recorded as
                // ErreurInattendue rather than SuppressionImpossible.
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
            }
            catch (IOException exc)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, exc.Message);


            }
            catch (SecurityException exc)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, exc.Message);
            }

            return br;
        }
    }
}
