using System;
using Tools.extend;
using Xunit;

namespace Tools.tests
{
	public class CallArgumentParserTests
	{
		[Fact]
		public void getParameterArySplitsArguments ()
		{
			Assert.Equal(new String[] { "a", "\"b, c\"", "f(x, y)", "d" }, CallArgumentParser.getParameterAry("a, \"b, c\" ,f(x, y),  d"));
			Assert.Null(CallArgumentParser.getParameterAry(""));
		}
		
		[Fact]
		public void cvalueEvaluatesExtendOnly ()
		{
			Assert.Equal("loaded", CallArgumentParser.cvalue("extend(\"a\", g(b, c))"));
			Assert.Equal("other(1,2)", CallArgumentParser.cvalue("other(1,2)"));
		}
		
		// Text after a closing quote goes back to quoted state, so the next quote keeps its comma too.
		[Fact]
		public void quotedArgumentKeepsQuotesAndCommas ()
		{
			Assert.Equal(new String[] { "\"x\" \"y, z\"", "w" }, CallArgumentParser.getParameterAry("\"x\" \"y, z\", w"));
		}
		
		[Fact]
		public void nestedParenthesesKeepCommas ()
		{
			Assert.Equal(new String[] { "f(g(a, b), c)", "d" }, CallArgumentParser.getParameterAry("f(g(a, b), c), d"));
		}
		
		// Spaces inside an argument stay; those around it are dropped.
		[Fact]
		public void spacesBetweenArgumentsAreDropped ()
		{
			Assert.Equal(new String[] { "a b", "c" }, CallArgumentParser.getParameterAry("  a b ,   c"));
		}
	}
}
