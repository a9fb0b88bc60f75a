/*
 * Copies the violations of a BusinessResult into a RemotingBusinessResult, level by level, keeping
 * each error kind and message. ConvertTo starts from a new remoting result and merges into it.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Extensions sur les objets de type RemotingBusinessResult
    /// </summary>
    public static class RemotingBusinessResultHelper
    {
        #region Méthodes publiques 
        public static void Merge(this Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBR, BusinessResult businessResult)
        {
            // The target must exist, but the source may be null.
            ArgumentHelper.CheckIsNull("remotingBR", remotingBR);

            // A null businessResult adds nothing.
            if (businessResult != null)
            {
                BusinessViolationCollection allViolations = businessResult.AllViolations();
                if (allViolations != null)
                {
                    foreach (BusinessViolation desXViolation in allViolations)
                    {
                        switch (desXViolation.Level)
                        {
                            case BusinessViolationLevel.Warning:
                                remotingBR.AddWarning(desXViolation.ErrorKind, desXViolation.Message);
                                break;
                            case BusinessViolationLevel.Error:
                                remotingBR.AddError(desXViolation.ErrorKind, desXViolation.Message);
                                break;
                            // Any other level throws, and violations already copied stay in
                            // remotingBR, so the target can be left partly filled.
                            default:
                                throw new NotImplementedException("BusinessViolationLevel unknown " + desXViolation.Level);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Convertie un BusinessResult en RemotingBusinessResult.
        /// </summary>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        public static Lanlavik.Runtime.Remoting.RemotingBusinessResult ConvertTo(BusinessResult businessResult)
        {
            Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBR = new Lanlavik.Runtime.Remoting.RemotingBusinessResult();
            remotingBR.Merge(businessResult);
            return remotingBR;
        }
        #endregion
    }
}
