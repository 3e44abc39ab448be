/*
 * Runs the CombineSql entry point against files written to a temporary folder and checks the
 * combined output file, or that a failure leaves no output.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace CombineSql
{
	public class ProgramTests
	{
		// Writes the name/text pairs into a new folder, makes it the working directory and runs Main.
		static void Run(params string[] files)
		{
			// A fresh folder per run keeps files from other tests out of the output, since all
			// paths below are relative.
			Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
			for (int i = 0; i < files.Length; i += 2)
			{
				// Creates parent folders for nested names such as "Views/1.sql".
				new FileInfo(files[i]).Directory.Create();
				File.WriteAllText(files[i], files[i + 1]);
			}
			// Reflection wraps any exception from Main in a TargetInvocationException.
			Assembly.Load("CombineSql").EntryPoint.Invoke(null, new object[] { new string[0] });
		}

		[Fact]
		public void CombinesAllPartsInNameOrder()
		{
			Run("CREATE_TABLES.sql", "CREATE TABLE T (Id int);", "TEST_DATA.sql", "INSERT INTO T VALUES (1);\n",
				"Views/1.sql", "a\n", "Views/2.sql", "b\n", "StoredProcs/x.sql", "c\n", "StoredProcs/y.sql", "d\n");
			// For example, "a\n" in Views/1.sql becomes its header, the text, then a blank line.
			Assert.Equal("/* CREATE_TABLES.sql */\nCREATE TABLE T (Id int);\n\n/* TEST_DATA.sql */\nINSERT INTO T VALUES (1);\n\n\n"
				+ "/* Views/ */\n/* Views/1.sql/ */\na\n\n/* Views/2.sql/ */\nb\n\n\n"
				+ "/* StoredProcs/ */\n/* StoredProcs/x.sql/ */\nc\n\n/* StoredProcs/y.sql/ */\nd\n\n\n",
				File.ReadAllText("AllInOne SQL.sql"));
		}

		[Fact]
		public void MissingFolderThrowsAndWritesNothing()
		{
			// StoredProcs is never created, so Main fails.
			var e = Assert.Throws<TargetInvocationException>(() => Run("CREATE_TABLES.sql", "", "TEST_DATA.sql", "", "Views/a.sql", ""));
			Assert.IsType<DirectoryNotFoundException>(e.InnerException);
			Assert.False(File.Exists("AllInOne SQL.sql"));
		}
	}
}
