using System.IO;
using System.Linq;
using System.Text;

namespace CombineSql
{
	/// <summary>
	/// Paths are relative to the working directory; a missing file or folder throws and nothing is
	/// written.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string file1 = "CREATE_TABLES.sql";
			string file2 = "TEST_DATA.sql";
			string file3 = "Views/";
			string file4 = "StoredProcs/";

			StringBuilder combinedFile = new StringBuilder();
			combinedFile.AppendLine("/* " + file1 + " */");
			// Append, not AppendLine: when a script lacks a final newline, this part's last line
			// would run into the next header, so the AppendLine calls after each script end that
			// line first.
			combinedFile.Append(File.ReadAllText(file1));


			combinedFile.AppendLine("");
			combinedFile.AppendLine("");

			combinedFile.AppendLine("/* " + file2 + " */");
			combinedFile.Append(File.ReadAllText(file2));
			combinedFile.AppendLine("");


			combinedFile.AppendLine("");
			combinedFile.AppendLine("/* " + file3 + " */");

			foreach (var filet in Directory.GetFiles(file3).OrderBy(f => f))
			{
				combinedFile.AppendLine("/* " + filet + "/ */");
				combinedFile.Append(File.ReadAllText(filet));
				combinedFile.AppendLine("");
			}

			combinedFile.AppendLine("");
			combinedFile.AppendLine("/* " + file4 + " */");
			foreach (var filet in Directory.GetFiles(file4).OrderBy(f => f))
			{
				combinedFile.AppendLine("/* " + filet + "/ */");
				combinedFile.Append(File.ReadAllText(filet));
				combinedFile.AppendLine("");
			}
			combinedFile.AppendLine("");
			File.WriteAllText("AllInOne SQL.sql", combinedFile.ToString());
		}
	}
}
