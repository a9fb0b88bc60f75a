using System;
using Lanlavik.Data.Internal;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Extension methodes for BusinessResult in compta context
    /// </summary>
    /// <remarks>
    /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
    /// </remarks>
    public static class BusinessResultHelperCompta
    {
        /// <summary>
        /// test if there is some violations
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static bool HasViolations(BusinessResult br)
        {
            // A null result counts as having no violations.
            return br != null && br.HasViolations();
        }

        /// <summary>
        /// test if result is successfull
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static bool IsSuccess(BusinessResult br)
        {
            // A null result counts as success.
            return br == null || br.IsSuccess;
        }

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(this BusinessResult targetBr, BusinessResult sourceBr)
        {
            if (targetBr == null)
            {
                // This overload cannot create the target because it is not passed by ref, so null
                // is rejected.
                throw new ArgumentNullException("targetBr");
            }
            return MergeViolations(ref targetBr, ref sourceBr, false);
        }
        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, BusinessResult sourceBr)
        {
            return MergeViolations(ref targetBr, ref sourceBr, false);
        }

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="clearSourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, bool clearSourceBr)
        {
            // Returns true only when something was merged; a null or violation-free source leaves
            // the target untouched, even if it is null.
            if (sourceBr != null)
            {
                //merge des erreurs des transactions filles
                if (sourceBr.HasViolations())
                {
                    if (targetBr == null)
                        targetBr = new BusinessResult();

                    targetBr.Merge(sourceBr);

                    // Clearing only nulls the caller's reference; the merged violations stay in
                    // the target.
                    if (clearSourceBr)
                        sourceBr = null;
                    return true;
                }
            }

            return false;
        }

        #region violations on a target entity
        /// <summary>
        /// Adds the violation.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <param name="errorKind">Kind of the error.</param>
        /// <param name="level">The level.</param>
        /// <param name="messageId">The message id.</param>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static void AddViolation(ref BusinessResult br, int errorKind, BusinessViolationLevel level, string messageId)
        {
            if (br == null)
                br = new BusinessResult();
            br.Violations.Add(errorKind, level, messageId);
        }

        /// <summary>
        /// Adds the violation.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <param name="errorKind">Kind of the error.</param>
        /// <param name="level">The level.</param>
        /// <param name="messageId">The message id.</param>
        /// <param name="messageArgs">The message args.</param>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static void AddViolation(ref BusinessResult br, int errorKind, BusinessViolationLevel level, string messageId, params object[] messageArgs)
        {
            if (br == null)
                br = new BusinessResult();
            br.Violations.Add(errorKind, level, messageId, messageArgs);
        }

        /// <summary>
        /// Adds the violation.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <param name="targetEntity">The target entity.</param>
        /// <param name="targetProperty">The target property.</param>
        /// <param name="errorKind">Kind of the error.</param>
        /// <param name="level">The level.</param>
        /// <param name="messageId">The message id.</param>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static void AddViolation(ref BusinessResult br, Object targetEntity, string targetProperty, int errorKind, BusinessViolationLevel level, string messageId)
        {
            if (targetEntity == null)
                throw new ArgumentNullException("targetEntity");

            if (string.IsNullOrEmpty(targetProperty))
                throw new ArgumentNullException("targetProperty");

            if (string.IsNullOrEmpty(messageId))
                throw new ArgumentNullException("messageId");

            if (br == null)
                br = new BusinessResult();
            // The indexers are used to reach the entity and property entries of the result, where
            // the violation is recorded.
            br.EntitiesRef[targetEntity].PropertiesRef[targetProperty].Violations.Add(errorKind, level, messageId);
        }
        #endregion

        #region targetEntity and targetProperty

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, Object targetEntity,
                                           string targetProperty)
        {
            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, targetProperty, false);
        }
        /// <summary>
        /// Merge Source into Target.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <exception cref="ArgumentNullException"> if targetBr is null</exception>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(BusinessResult targetBr, ref BusinessResult sourceBr, Object targetEntity, string targetProperty)
        {
            if (targetBr == null)
                throw new ArgumentNullException("targetBr");

            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, targetProperty, false);
        }


        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, BusinessResult sourceBr, Object targetEntity,
                                          string targetProperty)
        {
            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, targetProperty, false);
        }
        
        /// <summary>
        /// Merge Source into Target.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <exception cref="ArgumentNullException"> if targetBr is null</exception>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(this BusinessResult targetBr, BusinessResult sourceBr, Object targetEntity, String targetProperty)
        {
            if (targetBr == null)
                throw new ArgumentNullException("targetBr");

            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, targetProperty, false);
        }

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <param name="clearSourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, BusinessResult sourceBr, object targetEntity, string targetProperty, bool clearSourceBr)
        {
            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, targetProperty, clearSourceBr);
        }

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="targetProperty"></param>
        /// <param name="clearSourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, object targetEntity, string targetProperty, bool clearSourceBr)
        {
            // Unlike the plain merge, source violations are reattached under the given entity and
            // property instead of being copied as they are.
            if (targetEntity == null)
                throw new ArgumentNullException("targetEntity");

            // The exception names targetBr even though the check is on targetProperty.
            if (String.IsNullOrEmpty(targetProperty))
                throw new ArgumentNullException("targetBr");

            if (sourceBr != null)
            {
                //merge des erreurs des transactions filles
                if (sourceBr.HasViolations())
                {
                    if (targetBr == null)
                        targetBr = new BusinessResult();

                    foreach (var error in sourceBr.Violations)
                    {
                        // The source parameters are wrapped as a single element of a new array, so
                        // each message receives them as one argument.
                        targetBr.EntitiesRef[targetEntity].PropertiesRef[targetProperty].Violations.Add(error.ErrorKind,
                                                                                                         error.Level,
                                                                                                         error.IdResource,
                                                                                                         new[] { error.Arguments });
                    }

                    foreach (var entityRef in sourceBr.EntitiesRef)
                    {
                        // Entity-level violations of the source are kept as children of the target
                        // property, not flattened.
                        targetBr.EntitiesRef[targetEntity].PropertiesRef[targetProperty].EntityChildRef.Add(entityRef);
                    }

                    if (clearSourceBr)
                        sourceBr = null;
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region target Entity only
        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <param name="clearSourceBr"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, Object targetEntity, bool clearSourceBr)
        {
            if (targetEntity == null)
                throw new ArgumentNullException("targetEntity");

            if (sourceBr != null)
            {
                //merge des erreurs des transactions filles
                if (sourceBr.HasViolations())
                {
                    if (targetBr == null)
                        targetBr = new BusinessResult();

                    foreach (var error in sourceBr.Violations)
                    {
                        // Only the source's global violations are moved to the entity; its own
                        // entity entries are not carried over here.
                        targetBr.EntitiesRef[targetEntity].Violations.Add(error.ErrorKind, error.Level, error.IdResource, new[] { error.Arguments });
                    }

                    if (clearSourceBr)
                        sourceBr = null;
                    return true;

                }
            }

            return false;
        }

        /// <summary>
        /// Merge Source into Target, if Target is null, it creates it.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, Object targetEntity)
        {
            return MergeViolations(ref targetBr, ref sourceBr, targetEntity, false);
        }

        /// <summary>
        /// Merge Source into Target.
        /// </summary>
        /// <param name="targetBr"></param>
        /// <param name="sourceBr"></param>
        /// <param name="targetEntity"></param>
        /// <returns>True if merge was done, else false.</returns>
        /// <exception cref="ArgumentNullException"> if sourceBr is null</exception>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static bool MergeViolations(ref BusinessResult targetBr, BusinessResult sourceBr, Object targetEntity)
        {
            if (sourceBr == null)
                throw new ArgumentNullException("sourceBr");

            // Both references are local here, so the ref overload can create a target that the
            // caller never sees.
            return MergeViolations(ref targetBr, ref sourceBr, targetEntity);
        }
        #endregion


        /// <summary>
        /// Enlève les doublons dans la source en ne gardant que la première occurence
        /// </summary>
        /// <param name="sourceBr"></param>
        /// <remarks>
        /// Classe Copiée de Lanlavik.Solutions.ProgicielFramework.Compta.DALInterfaces.BusinessResultHelperCompta dans le but de conserver le franework de compta inchangé
        /// </remarks>
        public static void ClearDuplicatesWarnings(ref BusinessResult sourceBr)
        {
            if (sourceBr == null)
                throw new ArgumentNullException("sourceBr");

            if (sourceBr.HasViolations())
            {
                // Duplicates are found by message text; the first occurrence of each message is
                // kept.
                var violationList = new List<string>();
                
                // Removals are collected first because the violation collection cannot change
                // while it is enumerated.
                var removeViolationList = new List<BusinessViolation>();
                foreach (var bv in sourceBr.Violations)
                {
                    if (!violationList.Contains(bv.Message))
                    {
                        violationList.Add(bv.Message);
                    }
                    else
                    {
                        removeViolationList.Add(bv);
                    }
                }

                sourceBr.Violations.RemoveRange(removeViolationList);
            }
        }
    }
}
