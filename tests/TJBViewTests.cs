using System;
using System.IO;
using Legal.TJBView.Fudousan;
using Xunit;

namespace Legal.Tests
{
    public class TJBViewTests
    {
        // BukkenHeaderView's drop: the dropped files go to BukkenBoxVM.Materials.ImportFiles, which copies them into the
        // box's material folder and lists them; a dropped folder is not a material.
        [Fact]
        public void DroppedFilesBecomeTheBoxMaterials()
        {
            var dir = Path.Combine(Path.GetTempPath(), "tjbview-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "in", "フォルダ"));
            var a = Path.Combine(dir, "in", "図面.pdf");
            var b = Path.Combine(dir, "in", "委任状.txt");
            File.WriteAllText(a, "a");
            File.WriteAllText(b, "b");
            var box = new BukkenBoxVM(Path.Combine(dir, "Material"));

            box.Materials.ImportFiles(new[] { a, b, Path.Combine(dir, "in", "フォルダ") });

            var copied = new[] { Path.Combine(dir, "Material", "図面.pdf"), Path.Combine(dir, "Material", "委任状.txt") };
            Assert.Equal(copied, box.Materials.Collection);
            Assert.Equal("b", File.ReadAllText(copied[1]));
        }
    }
}
