/*
 * Tests that a divide-by-zero through the proxy reaches both the caller and the exceptions file,
 * and that later calls still work.
 */
namespace SadasSof.Aspects
{
	using System;
	using System.IO;
	using NUnit.Framework;
	using SadasSof.Aspects.Attributes;

	[TestFixture]
	public class CodeInjectionTest
	{
		public interface ICalculator
		{
			[LoggerExceptionToFile("exceptions.txt")]
			int Divide(int a,int b);
		}

		public int Divide(int a,int b)
		{
			return a/b;
		}

		[Test]
		public void ExceptionReachesCallerAndFile()
		{
			// Removes the file left by earlier runs so the assertion sees only this run's line.
			File.Delete("exceptions.txt");
			ICalculator c=(ICalculator)CodeInjection.Create(this,typeof(ICalculator));
			Assert.Throws<DivideByZeroException>(delegate{c.Divide(1,0);});
			StringAssert.Contains("Divide System.DivideByZeroException",File.ReadAllText("exceptions.txt"));
			Assert.AreEqual(2,c.Divide(4,2));
		}
	}
}
