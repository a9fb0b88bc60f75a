/*
 * Turns a web API TaskResult into a BusinessResult. Both ToBusinessResult overloads start from an
 * empty, successful result. Only when the task reports an error do they join all its error
 * messages into one string, write that string to the trace at error level and add it as a single
 * unexpected-error entry. The second overload passes the joined string as the argument of a given
 * resource key, not as the message text itself.
 */
using Lanlavik.Compta.Framework.Domain.ObjectValues;
using Lanlavik.Data;
using System.Collections.Concurrent;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Connecteur
{
    /// <summary>
    /// Extensions de classe pour les connecteurs webapi
    /// </summary>
    public static class WebApiClientExtensions
    {

        public static BusinessResult ToBusinessResult(this TaskResult taskResult)
        {
            BusinessResult businessResult = new BusinessResult();
            if (taskResult.HasError)
            {                
                // Each message is followed by a line break, so two errors "A" and "B" become one
                // text of two lines that ends with a line break.
                var errorMessages = GetErrorMessage(taskResult.Errors);
                TraceError(errorMessages);
                businessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.ErreurInattendue, errorMessages);
            }
            return businessResult;
        }

        public static BusinessResult ToBusinessResult(this TaskResult taskResult, string resourceString)
        {
            BusinessResult businessResult = new BusinessResult();
            if (taskResult.HasError)
            {
                var errorMessages = GetErrorMessage(taskResult.Errors);
                TraceError(errorMessages);
                businessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.ErreurInattendue, resourceString, new object[] { errorMessages });
            }
            return businessResult;
        }

        static void TraceError(string error)
        {
            Diagnostics.Trace.Write(error, Diagnostics.TraceLevel.Error);
        }

        static string GetErrorMessage(ConcurrentBag<Lanlavik.Compta.Framework.Domain.ObjectValues.TaskError> taskErrors)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var taskError in taskErrors)
            {
                // The messages come from a ConcurrentBag, whose enumeration order is not
                // guaranteed to match insertion order, so the joined text has no fixed order of
                // errors.
                stringBuilder.AppendLine(taskError.Message.Value);
            }

            return stringBuilder.ToString();
        }
    }
}
