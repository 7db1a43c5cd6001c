/*
 * Mirrors the working directory as XML and saves it there as Widget.xml: each file becomes a File
 * element holding its name, and each subdirectory becomes a nested element named after it and
 * filled recursively.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace XMLWriter
{
    internal class XMLWriter
	{
		private static void Main(string[] args)
		{
			string basePath = Directory.GetCurrentDirectory();

			XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
			XElement root = new XElement("Widget");

			WriteRecursive(basePath, root, doc);

			doc.Add(root);
			doc.Save(Path.Combine(basePath, "Widget.xml"));
		}

		private static void WriteRecursive(string basePath, XElement root, XDocument doc)
		{
			foreach (string entry in Directory.GetFiles(basePath))
			{
				FileInfo info = new FileInfo(entry);

				// Executables, matched case-insensitively, and any file named exactly Widget.xml
				// are left out at every level.
				if (info.Extension.ToLowerInvariant() == ".exe" || info.Name == "Widget.xml")
				{
					continue;
				}

				root.Add(new XElement("File", info.Name));
			}

			foreach (string directory in Directory.GetDirectories(basePath))
			{
				// Folder names can hold characters not allowed in XML names, so they are escaped,
				// e.g. "my dir" becomes "my_x0020_dir".
				string name = XmlConvert.EncodeLocalName(Path.GetFileName(directory));
				XElement child = new XElement(name);
				root.Add(child);

				WriteRecursive(directory, child, doc);
			}
		}
	}
}
