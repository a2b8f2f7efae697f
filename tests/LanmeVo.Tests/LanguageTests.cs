/*
 * Checks the localisation in six cultures: that every resource key the source passes to GetString
 * has a non-blank text in each language, that a saved language setting is applied at start, and
 * that dialogs show no untranslated German texts while the curve check boxes still fit. Each
 * window test stores the language through Settings in App.Reset's setup callback before App.Run
 * opens the window, so that order matters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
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
        // Keys come from scanning both projects' sources for GetString("...") literals, so a key
        // built at run time or passed in a variable is never checked.
        string[] keys = new[] { "Kundenverwaltung", "LanmeVo" }
            .SelectMany(part => Directory.GetFiles(Path.Combine(App.Repo, part), "*.cs", SearchOption.AllDirectories))
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), "GetString\\(\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value))
            .Distinct().ToArray();
        // Guards against the scan finding nothing, which would let the per-language check below
        // pass without testing anything.
        Assert.True(keys.Length > 200);
        foreach (string language in new[] { "de-DE", "en-US", "it-IT", "fr-FR", "cs-CZ", "nl-NL" })
        {
            // The resource name is built from the culture code, e.g.
            // "LanmeVo.Properties.Texte_en-US"; failures are listed as "language key" pairs, so
            // every gap shows in one run.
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

    [Fact]
    public void DialogsAndCurveBoxesInEachLanguage()
    {
        string[] dialogs = { "CO2Grenzwerte", "LogratenRechner", "Einstellungen_LOG220", "FirmenLogo", "ProxyServer" };
        string[] same = { "OK", "Celsius (°C)", "Fahrenheit (°F)" }; // alike in every language
        foreach (string language in new[] { "de-DE", "en-US", "it-IT", "fr-FR", "cs-CZ", "nl-NL" })
        {
            App.Reset(() => { LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings(); settings.Sprache = language; settings.Save(); });
            List<string> german = new List<string>();
            App.Run(form =>
            {
                foreach (string dialog in dialogs)
                {
                    Form window = form.Get<Form>(dialog);
                    // "$this" is the designer's resource prefix for the form itself; its children
                    // are looked up by their Name.
                    German(window, "$this", new ComponentResourceManager(window.GetType()), german);
                }
                // each curve box has the room its caption needs, inside the group and clear of the others
                GroupBox group = form.Get<GroupBox>("groupBox_Grafik");
                // PreferredSize is the size the box needs for its caption in the current language,
                // not the size it was given.
                Rectangle[] boxes = group.Controls.Cast<Control>().Select(c => new Rectangle(c.Location, c.PreferredSize)).ToArray();
                // The count is 1 and not 0 because each box intersects itself.
                Assert.All(boxes, box => Assert.True(box.Right < group.Width && boxes.Count(other => other.IntersectsWith(box)) == 1, language + " " + box));
            });
            // German is expected for de-DE, so only the other languages are checked, and only for
            // texts outside same.
            if (language != "de-DE") Assert.Empty(german.Where(text => !same.Contains(text)).Select(text => language + " " + text));
        }
    }

    /// <summary>Collects the texts that a control and those in it show as the form's German resources give them.</summary>
    static void German(Control control, string name, ComponentResourceManager resources, List<string> german)
    {
        // The invariant-culture resource is the German text; a control still showing it was not
        // translated.
        if (control.Text == resources.GetString(name + ".Text", CultureInfo.InvariantCulture)) german.Add(control.Text);
        foreach (Control child in control.Controls) German(child, child.Name, resources, german);
    }
}
