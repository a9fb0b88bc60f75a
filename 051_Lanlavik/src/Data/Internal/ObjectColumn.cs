/*
 * Column holding any object reference.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class ObjectColumn : ReferenceColumn<Object>
    {
        protected override object ReadValue(BinaryReader reader)
        {
            throw new NotImplementedException();
        }

        protected override void WriteValue(BinaryWriter writer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Stores the reference as given, with no conversion, so any value other than null or
        /// DBNull is accepted.
        /// </summary>
        internal override void SetValue(object value)
        {
            TypedValue = value;
        }
    }
}
