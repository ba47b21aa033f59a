// Stands in for Xamarin.Forms.Xaml.Extensions.LoadFromXaml: what a XAML page's generated
// InitializeComponent() calls to build the page from its embedded .xaml (see XamlLoader).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Finds the embedded .xaml whose root x:Class is the calling type's full name, indexing each
    /// assembly's resources once under a lock, then parses it with line info and lets XamlLoader
    /// fill the view.
    /// </summary>
    public static class Extensions
    {
        static readonly Dictionary<Assembly, Dictionary<string, string>> xamlByClass = new Dictionary<Assembly, Dictionary<string, string>>();

        // Builds `view` from the embedded XAML whose x:Class is callingType.
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            var xaml = FindXaml(callingType);
            XDocument document;
            try
            {
                document = XDocument.Parse(xaml, LoadOptions.SetLineInfo);
            }
            catch (Exception e)
            {
                throw new XamlParseException($"{callingType.FullName}.xaml: {e.Message}", e);
            }
            new XamlLoader(view, callingType).Load(document.Root);
            return view;
        }

        static string FindXaml(Type callingType)
        {
            var assembly = callingType.Assembly;
            lock (xamlByClass)
            {
                if (!xamlByClass.TryGetValue(assembly, out var byClass))
                {
                    byClass = new Dictionary<string, string>();
                    foreach (var name in assembly.GetManifestResourceNames())
                    {
                        if (!name.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                            continue;
                        using var reader = new StreamReader(assembly.GetManifestResourceStream(name));
                        var text = reader.ReadToEnd();
                        var cls = XDocument.Parse(text).Root?.Attribute(XamlLoader.X2009 + "Class")?.Value;
                        if (cls != null)
                            byClass[cls] = text;
                    }
                    xamlByClass[assembly] = byClass;
                }
                if (byClass.TryGetValue(callingType.FullName, out var xaml))
                    return xaml;
            }
            throw new XamlParseException($"No embedded XAML has x:Class=\"{callingType.FullName}\".");
        }
    }
}
