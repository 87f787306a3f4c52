// Stand-in for the third-party XMLSettings library: a settings store kept in one XML file,
// <app><section><key>value</key></section></app>. Every Save writes the file at once; a missing
// file, section or key gives the caller's default; saving to a new path creates the file.
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace XMLSettings
{
    public class Settings
    {
        readonly string app, file;

        public Settings(string app, string file)
        {
            this.app = app;
            this.file = file;
        }

        XDocument Load()
        {
            // whitespace is kept so that a value of blanks reads back as written
            return File.Exists(file) ? XDocument.Load(file, LoadOptions.PreserveWhitespace) : new XDocument(new XElement(app));
        }

        string Get(string section, string key)
        {
            XElement s = Load().Root.Element(section);
            XElement k = s == null ? null : s.Element(key);
            return k == null ? null : k.Value;
        }

        void Save(string section, string key, string value)
        {
            XDocument doc = Load();
            XElement s = doc.Root.Element(section);
            if (s == null) doc.Root.Add(s = new XElement(section));
            s.SetElementValue(key, value);
            doc.Root.DescendantNodes().OfType<XText>().Where(t => t.Parent.HasElements).Remove();
            // line breaks are written as character references so that CR LF reads back unchanged
            using (XmlWriter w = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                doc.Save(w);
        }

        public string GetSettingStr(string section, string key, string defaultValue)
        {
            return Get(section, key) ?? defaultValue;
        }

        public int GetSettingInt(string section, string key, int defaultValue)
        {
            int v;
            return int.TryParse(Get(section, key), out v) ? v : defaultValue;
        }

        public void SaveSettingStr(string section, string key, string value)
        {
            Save(section, key, value);
        }

        public void SaveSettingInt(string section, string key, int value)
        {
            Save(section, key, value.ToString());
        }
    }
}
