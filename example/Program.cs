using System;
using System.Linq;
using System.Reflection;

namespace Fenmenia.PXI.Example
{
	/// <summary>Names the example command that a method runs.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	class CommandAttribute : Attribute
	{
		public readonly string Name;
		public CommandAttribute(string name) { Name = name; }
	}

	/// <summary>
	/// One short method per library, each running that library's main job:
	/// dotnet run --project example -- &lt;name&gt; [values]
	/// </summary>
	static partial class Program
	{
		static int Main(string[] args)
		{
			var commands = typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(m => m.IsDefined(typeof(CommandAttribute), false))
				.ToDictionary(m => m.GetCustomAttribute<CommandAttribute>().Name);
			if (args.Length == 0 || !commands.ContainsKey(args[0]))
			{
				Console.WriteLine("usage: example <name> [values]; names: " + string.Join(" ", commands.Keys.OrderBy(k => k)));
				return 1;
			}
			try
			{
				commands[args[0]].Invoke(null, new object[] { args.Skip(1).ToArray() });
				return 0;
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("{0}: {1}", e.InnerException.GetType().Name, e.InnerException.Message);
				return 2;
			}
		}

		/// <summary>The value at index, or the fallback when it was not given.</summary>
		static double Arg(string[] args, int index, double fallback)
		{
			return args.Length > index ? double.Parse(args[index], System.Globalization.CultureInfo.InvariantCulture) : fallback;
		}

		/// <summary>A tone of the given power (dB) over n samples, cycles per sample = 1/16.</summary>
		static void Tone(int n, double powerDb, out float[] i, out float[] q)
		{
			double a = Math.Sqrt(Math.Pow(10, powerDb / 10));
			i = new float[n];
			q = new float[n];
			for (int k = 0; k < n; k++)
			{
				i[k] = (float)(a * Math.Cos(2 * Math.PI * k / 16));
				q[k] = (float)(a * Math.Sin(2 * Math.PI * k / 16));
			}
		}
	}
}
