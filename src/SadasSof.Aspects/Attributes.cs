namespace SadasSof.Aspects.Attributes
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;

	/// What CodeInjection runs before a call, on its result, and when it throws.
	public abstract class Aspect : Attribute
	{
		public virtual void Before(string method){}
		/// <summary>
		/// Returning result unchanged lets aspects without an After pass it along.
		/// </summary>
		public virtual object After(object result){return result;}
		public virtual void Failed(string method,Exception e){}
	}

	/// Counts the calls of each method by name.
	public class CountingCalls : Aspect
	{
		static Dictionary<string,int> calls=new Dictionary<string,int>();

		public override void Before(string method)
		{
			// Calls takes the same lock again; a thread may re-enter a lock it holds, so this does
			// not block.
			lock(calls)
				calls[method]=Calls(method)+1;
		}

		public static int Calls(string method)
		{
			int n;
			lock(calls)
				calls.TryGetValue(method,out n);
			return n;
		}
	}

	/// Writes a line for each call to a file.
	public class LoggerToFile : Aspect
	{
		string path;

		public LoggerToFile(string path)
		{
			this.path=path;
		}

		public override void Before(string method)
		{
			File.AppendAllText(path,DateTime.Now+" "+method+"\n");
		}
	}

	/// Writes the exceptions of the calls to a file.
	public class LoggerExceptionToFile : Aspect
	{
		string path;

		public LoggerExceptionToFile(string path)
		{
			this.path=path;
		}

		public override void Failed(string method,Exception e)
		{
			File.AppendAllText(path,DateTime.Now+" "+method+" "+e+"\n");
		}
	}

	/// Keeps only the external rows of the DataSet that the call returns.
	public class ExternalFilter : Aspect
	{
		public override object After(object result)
		{
			DataTable t=((DataSet)result).Tables[0];
			// Select returns an array, so rows can be removed from the table while looping over
			// it.
			foreach(DataRow r in t.Select("External=false"))
				t.Rows.Remove(r);
			return result;
		}
	}
}
