using System.IO;
using MonoGame.Framework.Content.Pipeline.Builder;
using Xunit;

public class TextImporterTests
{
    [Fact]
    public void ContentBuildImportsTextWithoutLineBreaksAndClosesFile()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string file = Path.Combine(dir, "a.txt");
        // Two lines, each ending in a newline, so the expected result shows that every line break
        // is dropped, including the last.
        File.WriteAllText(file, "ab\ncd\n");
        var manager = new PipelineManager(dir, Path.Combine(dir, "bin"), Path.Combine(dir, "obj"));
        manager.AddAssembly(typeof(TextImporter.TextImporter).Assembly.Location);

        var result = manager.ProcessContent(new PipelineBuildEvent
        {
            SourceFile = file, Importer = "TextImporter", Processor = "PassThroughProcessor"
        });

        Assert.Equal("abcd", result);
        // FileShare.None makes this open throw if any handle to the file is still open, so the
        // import must have released it.
        new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
    }
}
