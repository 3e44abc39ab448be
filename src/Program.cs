/*
 * Concatenates a table script, a test-data script, then every file in the views and
 * stored-procedure folders into one SQL script, heading each part with a comment naming its
 * source. Paths are relative to the working directory, and the output is written only after every
 * read succeeds.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace CombineSql
{
	class Program
	{
		static void Main(string[] args)
		{
			string createTablesFile = "CREATE_TABLES.sql";
			string testDataFile = "TEST_DATA.sql";
			string viewsFolder = "Views/";
			string storedProcsFolder = "StoredProcs/";

			StringBuilder combinedFile = new StringBuilder();
			combinedFile.AppendLine("/* " + createTablesFile + " */");
			combinedFile.Append(File.ReadAllText(createTablesFile));


			combinedFile.AppendLine("");
			combinedFile.AppendLine("");

			combinedFile.AppendLine("/* " + testDataFile + " */");
			combinedFile.Append(File.ReadAllText(testDataFile));
			combinedFile.AppendLine("");


			combinedFile.AppendLine("");
			combinedFile.AppendLine("/* " + viewsFolder + " */");

			// Only top-level files are read, sorted by full path with the default string comparer,
			// so numeric name prefixes such as 01_ and 02_ fix the run order.
			foreach (var file in Directory.GetFiles(viewsFolder).OrderBy(f => f))
			{
				combinedFile.AppendLine("/* " + file + "/ */");
				combinedFile.Append(File.ReadAllText(file));
				combinedFile.AppendLine("");
			}

			combinedFile.AppendLine("");
			combinedFile.AppendLine("/* " + storedProcsFolder + " */");
			foreach (var file in Directory.GetFiles(storedProcsFolder).OrderBy(f => f))
			{
				combinedFile.AppendLine("/* " + file + "/ */");
				combinedFile.Append(File.ReadAllText(file));
				combinedFile.AppendLine("");
			}
			combinedFile.AppendLine("");
			// Replaces any existing file of that name.
			File.WriteAllText("AllInOne SQL.sql", combinedFile.ToString());
		}
	}
}
