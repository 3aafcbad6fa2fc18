// Stand-in for the Windows Phone SDK's XAML build step: for each .xaml with an x:Class it writes
// the partial class with a field per x:Name'd element and InitializeComponent.
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace Markup
{
    [Generator]
    public class XamlGenerator : IIncrementalGenerator
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider.Where(f => f.Path.EndsWith(".xaml")).Combine(context.CompilationProvider);
            context.RegisterSourceOutput(files, (output, pair) =>
            {
                XElement root = XElement.Parse(pair.Left.GetText().ToString());
                string name = (string)root.Attribute(X + "Class");
                if (name == null)
                {
                    return;
                }
                string file = Path.GetFileName(pair.Left.Path);
                int dot = name.LastIndexOf('.');
                var named = root.Descendants().Where(e => e.Attribute(X + "Name") != null)
                    .Select(e => (Type: TypeOf(e.Name, pair.Right), Name: (string)e.Attribute(X + "Name"))).ToList();

                StringBuilder code = new StringBuilder();
                code.AppendLine("namespace " + name.Substring(0, dot) + "\n{\n    partial class " + name.Substring(dot + 1) + "\n    {");
                foreach (var e in named)
                {
                    code.AppendLine("        internal global::" + e.Type + " " + e.Name + ";");
                }
                // The generated InitializeComponent has no _contentLoaded guard, so each call
                // loads the XAML again; the SDK's generated code returns at once after the first
                // call.
                code.AppendLine("        public void InitializeComponent()\n        {");
                code.AppendLine("            global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/" + pair.Right.AssemblyName
                    + ";component/" + file + "\", global::System.UriKind.Relative));");
                foreach (var e in named)
                {
                    code.AppendLine("            this." + e.Name + " = (global::" + e.Type + ")this.FindName(\"" + e.Name + "\");");
                }
                code.AppendLine("        }\n    }\n}");
                output.AddSource(file + ".g.cs", code.ToString());
            });
        }

        // The default namespace holds System.Windows.Controls and System.Windows.Shapes; a prefix names
        // its clr-namespace.
        static string TypeOf(XName element, Compilation compilation)
        {
            string ns = element.NamespaceName;
            if (ns.StartsWith("clr-namespace:"))
            {
                return ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + element.LocalName;
            }
            // Only Controls and then Shapes are tried; the SDK resolves the default XAML namespace
            // through the XmlnsDefinition attributes of the referenced assemblies.
            string control = "System.Windows.Controls." + element.LocalName;
            return compilation.GetTypeByMetadataName(control) != null ? control : "System.Windows.Shapes." + element.LocalName;
        }
    }
}
