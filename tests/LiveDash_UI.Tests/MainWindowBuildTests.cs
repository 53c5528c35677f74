using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace LiveDash_UI.Tests
{
    public class MainWindowBuildTests
    {
        private static string Src(string path)
        {
            string dir = AppContext.BaseDirectory;
            // Walks up from the test output to the folder holding src/LiveDash_UI.csproj; if none
            // is found, GetDirectoryName reaches null at the root and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "src", "LiveDash_UI.csproj")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "src", path);
        }

        // The start tag of the element named name in the layout holds attribute.
        private static bool LayoutGives(string layout, string name, string attribute)
        {
            return Regex.IsMatch(layout, "x:Name=\"" + name + "\"[^>]* " + attribute);
        }

        // connection id -> the statements of its case, up to its return
        private static Dictionary<int, string> ReadConnect(string file)
        {
            string code = File.ReadAllText(file);
            // The capturing group keeps each id in the split result, so odd entries are ids and
            // the following entry is that case's text.
            string[] parts = Regex.Split(code.Substring(code.IndexOf("switch (connectionId)")), @"\bcase (\d+):");
            Dictionary<int, string> cases = new Dictionary<int, string>();
            for (int i = 1; i < parts.Length; i += 2)
            {
                // Each case is cut at its first "return;", and a case with none makes Substring
                // throw.
                string body = parts[i + 1].Substring(0, parts[i + 1].IndexOf("return;"));
                cases[int.Parse(parts[i])] = string.Join("\n", body.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#line")));
            }
            return cases;
        }

        // The committed Connect is the one that runs: MainWindow.xaml must number the same elements the same way,
        // or on Windows a control lands in the wrong field and the window fails to open.
        [Fact]
        public void MainWindowXamlConnectsEveryElementAsTheCommittedConnectDoes()
        {
            Dictionary<int, string> committed = ReadConnect(Src("MainWindow.Connect.cs"));
            // Several builds may each leave a MainWindow.g.cs under obj, so the newest one is
            // used; with no build there is none and Last throws.
            string generatedFile = Directory.GetFiles(Src("obj"), "MainWindow.g.cs", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTimeUtc).Last();
            Dictionary<int, string> generated = ReadConnect(generatedFile);

            // The fixed count catches cases lost from both files alike, which the key comparison
            // alone would pass.
            Assert.Equal(229, committed.Count);
            Assert.Equal(committed.Keys, generated.Keys);
            foreach (int id in committed.Keys)
                Assert.True(committed[id] == generated[id], "connection " + id + ":\n" + committed[id] + "\n--- MainWindow.xaml gives ---\n" + generated[id]);
        }

        // SetDefault and the click handlers compare these Tags at start, before any code sets them: with no Tag the
        // window throws in its constructor.
        [Fact]
        public void EveryButtonWhoseTagTheCodeComparesHasATagInTheLayout()
        {
            string layout = File.ReadAllText(Src("MainWindow.xaml"));
            string code = string.Join("\n", Directory.GetFiles(Src(""), "*.cs", SearchOption.AllDirectories).Select(File.ReadAllText));
            // Only names given an x:Name in the layout are checked; Tag comparisons on other
            // controls are left out.
            string[] names = Regex.Matches(code, @"\b(\w+)\.Tag\.Equals\(").Select(m => m.Groups[1].Value).Distinct()
                .Where(n => layout.Contains("x:Name=\"" + n + "\"")).ToArray();

            // Keeps the test from passing with an empty list if the pattern stops matching.
            Assert.Contains("Btn_HW", names);
            foreach (string name in names)
                Assert.True(LayoutGives(layout, name, "Tag=\""), name);
        }

        // APPLY branches on these choices, and no code makes one at start: each tab starts on Preloaded animation with
        // the custom file boxes disabled, as RadioBtn_PG_Click leaves it, and on banner template 1, which m_Icon_Value
        // and the previews start on.
        [Fact]
        public void EachTabStartsOnAChoiceThatApplyCanSend()
        {
            string layout = File.ReadAllText(Src("MainWindow.xaml"));

            foreach (string tab in new[] { "", "AIO_", "MB2_" })
            {
                Assert.True(LayoutGives(layout, tab + "RadioBtn_PreAni", "IsChecked=\"True\""), tab + "RadioBtn_PreAni");
                Assert.False(LayoutGives(layout, tab + "RadioBtn_CusImg", "IsChecked=\"True\""), tab + "RadioBtn_CusImg");
                Assert.True(LayoutGives(layout, tab + "Btn_FileBrowser", "IsEnabled=\"False\""), tab + "Btn_FileBrowser");
                Assert.True(LayoutGives(layout, tab + "TextBlock_FileBrowser", "IsEnabled=\"False\""), tab + "TextBlock_FileBrowser");
            }
            foreach (string template in new[] { "RadioBtn_1", "RadioBtn_Text1", "MB2_RadioBtn_Text1" })
                Assert.True(LayoutGives(layout, template, "IsChecked=\"True\""), template);
            Assert.True(LayoutGives(layout, "AIO_CheckBtn_Root", "IsEnabled=\"False\"") && LayoutGives(layout, "MB2_CheckBtn_Root", "IsEnabled=\"False\""));
        }

        // The code loads its art from beside the exe, from Resource/Rog or Resource/HM as the board's style says.
        [Fact]
        public void TheBuildPutsTheSameArtForBothStylesBesideTheExe()
        {
            string resource = Src(Path.Combine("bin", "Debug", "net48", "Resource"));
            Func<string, string[]> files = style => Directory.GetFiles(Path.Combine(resource, style), "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(Path.Combine(resource, style), f)).Where(f => !f.EndsWith(".ico")).OrderBy(f => f).ToArray();

            // Stops two empty or missing-art folders from comparing equal.
            Assert.Contains(Path.Combine("PG", "rog_logo.gif"), files("Rog"));
            Assert.Equal(files("Rog"), files("HM"));
            Assert.True(File.Exists(Path.Combine(resource, "Elvavel", "TextJpg", "bg3_n.png")));
        }
    }
}
