/*
 * Builds a six-byte raw height file through the MonoGame content pipeline and loads the output
 * back with a ContentManager, checking label, size and heights; a second test runs the processor
 * alone to check it swaps in the label "Hello".
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using MonoGame.Framework.Content.Pipeline.Builder;
using TerrImporter;
using Xunit;

public class TerrTests
{
    [Fact]
    public void BuiltContentLoadsBackWithLabelAndHeights()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string raw = Path.Combine(dir, "terrain.raw");
        // Values cover both ends of the byte range and the 127/128 edge.
        byte[] heights = { 0, 1, 2, 127, 128, 255 };
        File.WriteAllBytes(raw, heights);

        var manager = new PipelineManager(dir, Path.Combine(dir, "bin"), Path.Combine(dir, "obj"));
        // Lets the pipeline resolve the importer and processor by name.
        manager.AddAssembly(typeof(MyTerrain).Assembly.Location);
        Assert.Equal("TerrProcessor", manager.BuildContent(raw, null, "TerrImporter", null, null).Processor);

        var content = new ContentManager(new GameServiceContainer(), Path.Combine(dir, "bin"));
        // Loads by asset name without extension, relative to the bin directory.
        MyTerrain terrain = content.Load<MyTerrain>("terrain");
        Assert.Equal("Hello", new string(terrain.mchLabel));
        Assert.Equal(heights.Length, terrain.miSize);
        Assert.Equal(heights, terrain.mByteHeightMap);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ProcessRebuildsDefaultLabelFromBytes()
    {
        byte[] heights = { 9, 8, 7 };
        MyTerrain terrain = new TerrProcessor().Process(new MyTerrain(heights, "Other".ToCharArray()), null);
        Assert.Equal("Hello", new string(terrain.mchLabel));
        Assert.Equal(5, terrain.miLabelSize);
        Assert.Equal(heights, terrain.mByteHeightMap);
    }
}
