using System;
using System.IO;
using BRASAREL;
using CS.Math3D;
using Xunit;

namespace Base.Tests
{
    public class ArchiveTests
    {
        public class Sample
        {
            public string Name;
            public Vector3 Pos;
        }

        /// <summary>
        /// A fresh GUID-named folder keeps runs from sharing files.
        /// </summary>
        static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "arc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void XmlAndKeyedObjectsRoundTrip()
        {
            string d = NewDir();
            Sample s = new Sample { Name = "box", Pos = new Vector3(1, 2, 3) };
            Assert.True(Archive.Save_XMLObj(s, typeof(Sample), Path.Combine(d, "s.xml")));
            Assert.Equal(new Vector3(1, 2, 3), ((Sample)Archive.Load_XMLObj(Path.Combine(d, "s.xml"), typeof(Sample))).Pos);

            string key = Archive.GetMap();
            // The key is the map cut to 8 characters. The saved file must not show the name in
            // plain text, and a different key must fail to load.
            Archive.InitString(ref key, 8);
            Assert.Equal(8, key.Length);
            string keyed = Path.Combine(d, "s.cse");
            Assert.True(Archive.SaveObj(s, typeof(Sample), keyed, key));
            Assert.DoesNotContain("box", File.ReadAllText(keyed));
            Assert.Equal("box", ((Sample)Archive.LoadObj(keyed, typeof(Sample), key)).Name);
            Assert.ThrowsAny<Exception>(() => Archive.LoadObj(keyed, typeof(Sample), "wrong"));
        }

        [Fact]
        public void FoldersZipWithAKeyAndUnzipBeside()
        {
            string d = NewDir();
            Directory.CreateDirectory(Path.Combine(d, "src", "sub"));
            File.WriteAllText(Path.Combine(d, "src", "sub", "a.txt"), "hello");
            string zip = Path.Combine(d, "out", "pack.cz");
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
            // UnZipFile extracts beside the archive, into out/, keeping sub/. A missing archive
            // returns false instead of throwing.
            Archive.ZipFolder(zip, Path.Combine(d, "src"), Archive.GetMap());
            Assert.True(Archive.UnZipFile(zip, Archive.GetMap()));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(d, "out", "sub", "a.txt")));
            Assert.False(Archive.UnZipFile(Path.Combine(d, "missing.cz"), Archive.GetMap()));
        }
    }
}
