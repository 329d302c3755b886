using System;
using Tools.extend;

namespace Tools.example
{
	/// <summary>
	/// Splits each command-line argument into call arguments, then evaluates it as a call.
	/// </summary>
	public static class Program
	{
		public static void Main (String[] argTexts)
		{
			foreach (String tmpText in argTexts)
			{
				String[] tmpParameterAry = CallArgumentParser.getParameterAry(tmpText);
				if (tmpParameterAry == null)
					Console.WriteLine("no arguments");
				else
					foreach (String tmpParameter in tmpParameterAry)
						Console.WriteLine("argument: " + tmpParameter);
				Console.WriteLine("cvalue: " + CallArgumentParser.cvalue(tmpText));
			}
		}
	}
}
