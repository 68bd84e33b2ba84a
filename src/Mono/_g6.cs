/*
 * Supplies a shared zero-length array per element type and a fixed-message argument exception.
 */
using System;

namespace Mono
{
	internal static class Empty<T>
	{
		public static readonly T[] Array = new T[0];
	}
	internal class ArgumentNullOrEmptyException : ArgumentException
	{
		public ArgumentNullOrEmptyException(string paramName) : base("Argument null or empty", paramName)
		{
		}
	}
}
