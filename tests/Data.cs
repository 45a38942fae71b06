using System;
using System.IO;
using System.Linq;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// A scratch %windir% holding fresh copies of the shipped options file and playlist.
static class Data
{
    public static readonly string Windir = Path.Combine(Path.GetTempPath(), "SyroVel.Tests");
    public static readonly string Options = Path.Combine(Windir, "SyroVelOptions.xml");
    public static readonly string Playlist = Path.Combine(Windir, "SyroVel.wpl");

    public static void Fresh()
    {
        Directory.CreateDirectory(Windir);
        foreach (var file in new[] { Options, Playlist })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(file)), file, true);
        Environment.SetEnvironmentVariable("windir", Windir);
    }

    public static void Replace(string file, string from, string to)
    {
        File.WriteAllText(file, File.ReadAllText(file).Replace(from, to));
    }

    // The texts of the tags, or of their attribute where one is named.
    public static string[] Read(string file, string tag, string attribute = null)
    {
        var doc = new XmlDocument();
        doc.Load(file);
        return doc.GetElementsByTagName(tag).Cast<XmlElement>()
            .Select(e => attribute == null ? e.InnerText : e.GetAttribute(attribute)).ToArray();
    }
}
