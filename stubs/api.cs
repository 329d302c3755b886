// Stand-in for the valtelix.api helper library, which no registry serves: only the members
// that CallArgumentParser calls.
using System;

// The lower-case name is the library's own, which the callers use.
#pragma warning disable CS8981

namespace valtelix.api
{
	public static class api
	{
		public static bool isEmpty (String argString)
		{
			return String.IsNullOrEmpty(argString);
		}
		
		// "left": the text before the first separator, "rightr": after the first, "leftr": before
		// the last; "" where the separator does not occur.
		public static String getLRStr (String argString, String argSeparate, String argType)
		{
			int tmpIndex = argType == "leftr" ? argString.LastIndexOf(argSeparate, StringComparison.Ordinal) : argString.IndexOf(argSeparate, StringComparison.Ordinal);
			if (tmpIndex < 0)
				return "";
			if (argType == "rightr")
				return argString.Substring(tmpIndex + argSeparate.Length);
			return argString.Substring(0, tmpIndex);
		}
		
		// Empty parts are kept.
		public static String[] split (String argString, String argSeparate)
		{
			return argString.Split(argSeparate);
		}
	}
}
