/*
 * Base for providers that locate a test plan definition by file name, either as a resource
 * embedded in the subclass's assembly or as a file on disk. Subclasses supply Name and
 * MinGUIVersion.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public abstract class TestPlanStructureProvider
    {
        private string filename;

        public TestPlanStructureProvider( string filename )
        {
			this.filename = filename;
		}

        public Stream EmbeddedTestPlanDefinition
        {
            get
            {
                // GetType gives the runtime subclass, so the resource is looked up in that
                // subclass's assembly and namespace rather than in this base's.
                Type type = this.GetType();

                Assembly a = Assembly.GetAssembly(type);

                // The namespace-qualified name is tried first, for example "MyPlans.plan.xml", and
                // then the bare file name; the result is null if neither exists.
                Stream stream = a.GetManifestResourceStream(string.Format("{0}.{1}", type.Namespace, filename));
                if (stream == null)
                {
                    stream = a.GetManifestResourceStream(filename);
                }
                return stream;
            }
        }

        public string ExtensionTestPlanDefinitionFilename
        {
            get
            {
                // A path that exists as given, whether absolute or relative to the current
                // directory, wins. Next the application startup folder is tried, and null means
                // neither place holds the file.
                if (File.Exists(filename))
                {
                    return filename;
                }
                string startup = Application.StartupPath;
                string extensionFilename = Path.Combine(startup, filename);
                if (File.Exists(extensionFilename))
                {
                    return extensionFilename;
                }
                return null;
            }
        }

        public abstract String Name
        {
            get;
        }

        public abstract Version MinGUIVersion
        {
            get;
        }
    }	
}
