/*
 * Declares a serializable exception whose constructors only pass message, inner exception or
 * serialized data to the base Exception.
 */
namespace Lanlavik.Windows.Data {
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	public class ListViewException : Exception
	{
		public ListViewException()
		{
		}
		public ListViewException(string message) : base(message)
		{
		}

		public ListViewException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception during deserialization, which the Serializable attribute relies
		/// on.
		/// </summary>
		protected ListViewException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
