/*
 * Runs the built XMLWriter program twice inside a temporary folder of sample files, then checks
 * that the Widget.xml it writes is standalone and lists the expected files and subfolder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Xunit;

public class XMLWriterTests
{
	[Fact]
	public void WritesFolderTreeIntoFolder()
	{
		string basePath = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(basePath, "a.txt"), "");
		File.WriteAllText(Path.Combine(basePath, "b.EXE"), "");
		Directory.CreateDirectory(Path.Combine(basePath, "1 img"));
		File.WriteAllText(Path.Combine(basePath, "1 img", "c.png"), "");

		// A second run meets the Widget.xml left by the first, so the assertions also cover that
		// file not being listed.
		for (int run = 0; run < 2; run++)
		{
			Process.Start(new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "XMLWriter.dll") }) { WorkingDirectory = basePath }).WaitForExit();
		}

		XDocument doc = XDocument.Load(Path.Combine(basePath, "Widget.xml"));
		Assert.Equal("yes", doc.Declaration.Standalone);
		// b.EXE is absent, and the folder name "1 img" appears in XmlConvert-encoded form because
		// an element name cannot start with a digit or contain a space.
		Assert.Equal("<Widget><File>a.txt</File><_x0031__x0020_img><File>c.png</File></_x0031__x0020_img></Widget>", doc.Root.ToString(SaveOptions.DisableFormatting));
		Directory.Delete(basePath, true);
	}
}
