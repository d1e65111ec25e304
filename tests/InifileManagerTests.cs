/*
 * Checks InifileManager's parsing against a line before any section, a repeated section, lines
 * without '=', a '#' line and a non-numeric value.
 */
using System.IO;
using Xunit;

namespace ORiN2.DummyBase.Tests
{
    public class InifileManagerTests
    {
        [Fact]
        public void ReadsSectionsStringsAndInts()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] {
                "orphan=1",
                "[b]",
                "num=1",
                "[a]",
                "a=b=c",
                " spaced =  value  ",
                "no equals sign",
                "#hidden=x",
                "text=abc",
                "[b]",
                "num=7",
            });
            // The file is deleted right away, so every query below reads what the constructor
            // loaded.
            var ini = new InifileManager(path);
            File.Delete(path);

            // Sections keep first-seen order and repeated [b] is listed once; its later num=7
            // wins.
            Assert.Equal(new[] { "b", "a" }, ini.GetPrivateProfileSectionNames());
            // Only the first '=' splits key from value.
            Assert.Equal("b=c", ini.GetPrivateProfileString("a", "a"));
            Assert.Equal("value", ini.GetPrivateProfileString("a", "spaced"));
            Assert.Equal("none", ini.GetPrivateProfileString("a", "no equals sign", "none"));
            Assert.Equal("none", ini.GetPrivateProfileString("a", "#hidden", "none"));
            Assert.Equal("none", ini.GetPrivateProfileString("b", "orphan", "none"));
            Assert.Equal(7, ini.GetPrivateProfileInt("b", "num"));
            Assert.Equal(-1, ini.GetPrivateProfileInt("a", "missing", -1));
            Assert.Equal(-1, ini.GetPrivateProfileInt("a", "text", -1));
            Assert.Throws<FileNotFoundException>(() => new InifileManager(path));
        }
    }
}
