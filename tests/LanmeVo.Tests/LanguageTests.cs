using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void EveryKeyTheCodeReadsHasATextInEachLanguage()
    {
        string[] keys = new[] { "001_Kundenverwaltung", "002_LanmeVo" }
            .SelectMany(part => Directory.GetFiles(Path.Combine(App.Repo, part, "src"), "*.cs", SearchOption.AllDirectories))
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), "GetString\\(\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value))
            .Distinct().ToArray();
        Assert.True(keys.Length > 200);
        foreach (string language in new[] { "de-DE", "en-US", "it-IT", "fr-FR", "cs-CZ", "nl-NL" })
        {
            ResourceManager texts = new ResourceManager("LanmeVo.Properties.Texte_" + language, typeof(LanmeVo.Form1).Assembly);
            Assert.Empty(keys.Where(key => string.IsNullOrWhiteSpace(texts.GetString(key))).Select(key => language + " " + key));
        }
    }

    [Fact]
    public void StartInEnglish()
    {
        App.Reset(() => { LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings(); settings.Sprache = "en-US"; settings.Save(); });
        App.Run(form =>
        {
            Assert.Equal("File", form.Get<ToolStripMenuItem>("dateiToolStripMenuItem").Text);
            Assert.Equal("Customers", form.Get<TreeView>("treeView_Kunden").Nodes[0].Text);
        });
    }
}
