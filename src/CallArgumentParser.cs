using System;

namespace Tools.extend
{
	public static class CallArgumentParser
	{
		/// <summary>
		/// Splits an argument list into trimmed arguments with a small state machine, keeping
		/// quoted text and nested parentheses whole. For example, a, "b,c", f(1,2) gives a, "b,c"
		/// and f(1,2). Returns null when the input or the result list is empty.
		/// </summary>
		public static String[] getParameterAry (String argParameter)
		{
			String[] tmpString = null;
			String tmpStringList = "";
			String tmpStringTemp = "";
			// Joins the arguments found so far and is later used to split them apart again.
			String tmpDataSeparate = "{$}a{$}b{$}c{$}d{$}e{$}";
			if (!(valtelix.api.api.isEmpty(argParameter)))
			{
				// State 0 skips spaces between arguments, 1 is inside quotes, 11 is just after a
				// closing quote, and 2 is an unquoted token.
				int tmpState = 0;
				int tmpDepth = 0;
				int tmpLength = argParameter.Length;
				for (int i = 0; i < tmpLength; i++)
				{
					String tmpStr = argParameter.Substring(i, 1);
					// The last character always ends the current argument, whatever the state.
					if (tmpLength - 1 == i)
					{
						if (tmpState == 0)
							tmpStringTemp = "";
						tmpStringTemp += tmpStr;
						tmpStringList = tmpStringList + tmpStringTemp.Trim() + tmpDataSeparate;
					}
					else
					{
						if (tmpState != 0)
						{
							switch (tmpState)
							{
								case 1:
									if (tmpStr == "\"")
										tmpState = 11;
									tmpStringTemp += tmpStr;
									break;
								// A comma ends a quoted argument. A space is kept, and any other
								// character resumes quoted text.
								case 11:
									if (tmpStr == ",")
									{
										tmpState = 0;
										tmpStringList = tmpStringList + tmpStringTemp.Trim() + tmpDataSeparate;
									}
									else
									{
										if (tmpStr == " ")
										{
											tmpStringTemp += tmpStr;
										}
										else
										{
											tmpState = 1;
											tmpStringTemp += tmpStr;
										}
									}
									break;
								// Commas only split the argument at depth 0, so f(1,2) stays
								// whole.
								case 2:
									if (tmpStr == "(")
									{
										tmpDepth++;
										tmpStringTemp += tmpStr;
									}
									else
									{
										if (tmpStr == ")")
										{
											tmpDepth = tmpDepth - 1;
											tmpStringTemp += tmpStr;
										}
										else
										{
											if (tmpStr == ",")
											{
												if (tmpDepth != 0)
													tmpStringTemp += tmpStr;
												else
												{
													tmpState = 0;
													tmpStringList = tmpStringList + tmpStringTemp.Trim() + tmpDataSeparate;
												}
											}
											else
												tmpStringTemp += tmpStr;
										}
									}
									break;
							}
						}
						else
						{
							if (tmpStr == "\"")
							{
								tmpState = 1;
								tmpStringTemp = tmpStr;
							}
							else
							{
								if (tmpStr != " ")
								{
									tmpState = 2;
									tmpDepth = 0;
									tmpStringTemp = tmpStr;
								}
							}
						}
					}
				}
				// Trims the joined list with getLRStr and splits it on the same delimiter.
				if (!(valtelix.api.api.isEmpty(tmpStringList)))
				{
					tmpStringList = valtelix.api.api.getLRStr(tmpStringList, tmpDataSeparate, "leftr");
					tmpString = valtelix.api.api.split(tmpStringList, tmpDataSeparate);
				}
			}
			return tmpString;
		}
		
		/// <summary>
		/// Parses the call text around its parentheses. Returns "loaded" for extend and otherwise
		/// returns the input unchanged. An empty string is returned as-is.
		/// </summary>
		public static String cvalue (String argString)
		{
			String tmpString = argString;
			if (tmpString != "")
			{
				int tmpParameterCount = 0;
				String tmpName = valtelix.api.api.getLRStr(tmpString, "(", "left");
				String tmpParameter = valtelix.api.api.getLRStr(valtelix.api.api.getLRStr(tmpString, "(", "rightr"), ")", "leftr");
				String[] tmpParameterAry = getParameterAry(tmpParameter);
				if (tmpParameterAry != null)
					tmpParameterCount = tmpParameterAry.Length;
				switch (tmpName)
				{
					case "extend":
						tmpString = "loaded";
						break;
				}
			}
			return tmpString;
		}
	}
}
