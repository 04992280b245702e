/*
 * Exercises the catalog side of JSE: papers, size definitions, attributes, the default paper,
 * saving, loading, file encoding checks, locking and character categories. Each test gets a new
 * instance, whose engine starts with the system catalog of one Letter paper and is closed by
 * Dispose, plus a new temporary folder for saved files. Failures come back as return values and as
 * codes read with GetLastError, CheckForError or GetLastWarning. A pending error is cleared before
 * any step that must succeed.
 */
using System;
using System.IO;
using System.Text;
using JSEmanaged;
using Xunit;

// One engine per process: the tests that use it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JseCatalogTests : IDisposable
{
    /// <summary>
    /// Constructing any JSE resets the process's one engine to the system catalog;
    /// ASavedCatalogLoadsBack relies on this with bare new JSE() calls.
    /// </summary>
    readonly JSE jse = new JSE();
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    public void Dispose()
    {
        jse.Close();
    }

    string Paper(int i)
    {
        string name;
        jse.GetMediaName(i, out name);
        return name;
    }

    /// <summary>
    /// Saving shop.cat also writes shop.def and shop.cat.atr beside it, as ASavedCatalogLoadsBack
    /// checks.
    /// </summary>
    string SavedCatalog()
    {
        string file = Path.Combine(dir, "shop.cat");
        Assert.True(jse.SaveCatalogSafe(file));
        return file;
    }

    [Fact]
    public void TheSystemCatalogHoldsTheLetterPaper()
    {
        string color, type, width = "", height = "", sizeName = "", attribute = "";
        // unit starts at -1 so the check shows the engine set it to 0.
        int unit = -1, weight = 0;
        Assert.Equal(1, jse.GetNumOfMedia());
        Assert.Equal("Letter", Paper(0));
        jse.GetMediaColor(0, out color);
        jse.GetMediaType(0, out type);
        jse.GetMediaWeight(0, ref weight);
        jse.GetDisplaySize(0, ref width, ref height, ref unit);
        // Letter is White Plain paper of weight 75, 8.5 by 11 in unit 0.
        Assert.Equal(new object[] { "White", "Plain", 75, "8.5", "11", 0 }, new object[] { color, type, weight, width, height, unit });
        Assert.Equal(0, jse.GetDefinitionIndex(0));
        // The argument is a definition index; the call returns 1 when that definition exists.
        Assert.Equal(1, jse.GetPaperDisplaySizeFromDefFile(0, ref width, ref height, ref unit, ref sizeName));
        Assert.Equal("Letter", sizeName);
        Assert.Equal(new[] { 6, 6, 1 }, new[] { jse.GetNumOfColorAttributes(), jse.GetNumOfTypeAttributes(), jse.GetNumOfWeightAttributes() });
        // Index 5 is the last of the six type attributes, so indexes start at 0.
        Assert.Equal(1, jse.GetTypeAttribute(5, ref attribute));
        Assert.Equal("Transparency", attribute);
        jse.GetDefault(out attribute);
        Assert.Equal("Letter", attribute);
    }

    [Fact]
    public void AddPaperReturnsTheCodeOfTheFirstInvalidArgument()
    {
        // Each call breaks one argument, so the returned code names it. An empty name, a
        // 32-character name and a name already in the catalog all give 1; colour, type, unit,
        // weight, mode, precollated and punchable then give 2 to 8.
        Assert.Equal(1, jse.AddPaper("", "Blue", "Cover", 8.5f, 11, 0, 90, 1, 0, 0));
        Assert.Equal(1, jse.AddPaper(new string('x', 32), "Blue", "Cover", 8.5f, 11, 0, 90, 1, 0, 0));
        Assert.Equal(1, jse.AddPaper("Letter", "Blue", "Cover", 8.5f, 11, 0, 90, 1, 0, 0));
        Assert.Equal(2, jse.AddPaper("Cover", "Pink", "Cover", 8.5f, 11, 0, 90, 1, 0, 0));
        Assert.Equal(3, jse.AddPaper("Cover", "Blue", "Card", 8.5f, 11, 0, 90, 1, 0, 0));
        Assert.Equal(4, jse.AddPaper("Cover", "Blue", "Cover", 8.5f, 11, 4, 90, 1, 0, 0));
        Assert.Equal(5, jse.AddPaper("Cover", "Blue", "Cover", 8.5f, 11, 0, 0, 1, 0, 0));
        Assert.Equal(6, jse.AddPaper("Cover", "Blue", "Cover", 8.5f, 11, 0, 90, 4, 0, 0));
        Assert.Equal(7, jse.AddPaper("Cover", "Blue", "Cover", 8.5f, 11, 0, 90, 1, 2, 0));
        Assert.Equal(8, jse.AddPaper("Cover", "Blue", "Cover", 8.5f, 11, 0, 90, 1, 0, 2));
        Assert.Equal(1, jse.GetNumOfMedia());
    }

    [Fact]
    public void AddedPapersShareASizeDefinitionOfTheSameSizeAndAreDeletedByIndex()
    {
        // Blue Letter has Letter's size and unit, so it takes definition 0; A4 has a new size and
        // becomes definition 1.
        Assert.Equal(0, jse.AddPaper("Blue Letter", "Blue", "Cover", 8.5f, 11, 0, 90, 1, 0, 1));
        Assert.Equal(0, jse.AddPaper("A4", "White", "Plain", 210, 297, 2, 80, 2, 0, 0));
        Assert.Equal(new[] { 0, 1 }, new[] { jse.GetDefinitionIndex(1), jse.GetDefinitionIndex(2) });
        string width = "", height = "", name = "";
        int unit = 0;
        // Definition 1 is A4, although paper 1 is Blue Letter.
        jse.GetPaperDisplaySizeFromDefFile(1, ref width, ref height, ref unit, ref name);
        Assert.Equal(new object[] { "210", "297", 2, "A4" }, new object[] { width, height, unit, name });
        // Blue Letter's mode, precollated and punchable are its last three AddPaper arguments: 1,
        // 0 and 1.
        Assert.Equal(new[] { 1, 0, 1 }, new[] { jse.GetMediaMode(1), jse.GetMediaPrecollated(1), jse.GetMediaPunchable(1) });

        // AddPaperSizeExists puts a new paper on an existing definition. A colour the catalog
        // lacks only makes it return false, while a definition index past the end also sets
        // IndexOutOfBound.
        Assert.True(jse.AddPaperSizeExists("A4 Red", 1, "Red", 80, "Color", 1, 0, 0));
        Assert.False(jse.AddPaperSizeExists("A4 Pink", 1, "Pink", 80, "Color", 1, 0, 0));
        Assert.Equal(0, jse.GetLastError());
        Assert.False(jse.AddPaperSizeExists("A5", 7, "Red", 80, "Color", 1, 0, 0));
        Assert.Equal((int)JSE_Error.IndexOutOfBound, jse.GetLastError());
        jse.Clear_JSE_Controller_Error();

        // Deleting Letter at 0 moves the other papers down one place, so index 3 is now past the
        // end.
        Assert.True(jse.DeletePaper(0));
        Assert.Equal(new[] { "Blue Letter", "A4", "A4 Red" }, new[] { Paper(0), Paper(1), Paper(2) });
        Assert.False(jse.DeletePaper(3));
        Assert.Equal((int)JSE_Error.IndexOutOfBound, jse.CheckForError());
    }

    [Fact]
    public void ASizeDefinitionIsRefusedWhileAPaperUsesIt()
    {
        // A4 becomes definition 1 after Letter's 0; a second A4 of another size is refused.
        Assert.True(jse.AddPaperDefinition(210, 297, 2, "A4"));
        Assert.False(jse.AddPaperDefinition(148, 210, 2, "A4"));
        Assert.Equal((int)JSE_Error.MediaDefinitionError, jse.GetLastError());
        jse.Clear_JSE_Controller_Error();
        Assert.True(jse.AddPaperSizeExists("A4", 1, "White", 80, "Plain", 1, 0, 0));

        // Letter still uses definition 0. Deleting the papers that refer to it leaves only A4,
        // after which the definition can go, and A4's definition moves from 1 to 0 with its paper
        // following.
        Assert.False(jse.DeletePaperDefinition(0));
        Assert.Equal((int)JSE_Error.MediaDefinitionError, jse.GetLastError());
        Assert.True(jse.DeletePaperIndexReferences(0));
        Assert.Equal(1, jse.GetNumOfMedia());
        Assert.True(jse.DeletePaperDefinition(0));
        Assert.Equal(1, jse.GetNumberOfDefinitions());
        Assert.Equal(0, jse.GetDefinitionIndex(0));
    }

    [Fact]
    public void AttributesAreAddedOnceAndDeleted()
    {
        // A duplicate, a 20-character type and a punchable attribute are refused. Weight 120 joins
        // 75, so weight index 1 is 120 and index 2 returns 0.
        Assert.True(jse.AddAttribute((int)JSE_PropertyValues.MediaColorAttribute, "Pink"));
        Assert.False(jse.AddAttribute((int)JSE_PropertyValues.MediaColorAttribute, "Pink"));
        Assert.False(jse.AddAttribute((int)JSE_PropertyValues.MediaTypeAttribute, new string('x', 20)));
        Assert.False(jse.AddAttribute((int)JSE_PropertyValues.MediaPunchableAttribute, "Yes"));
        Assert.True(jse.AddAttribute((int)JSE_PropertyValues.MediaWeightAttribute, "120"));
        Assert.Equal(0, jse.AddPaper("Pink", "Pink", "Plain", 8.5f, 11, 0, 120, 1, 0, 0));
        string weight = "";
        Assert.Equal(1, jse.GetWeightAttribute(1, ref weight));
        Assert.Equal("120", weight);
        Assert.Equal(0, jse.GetWeightAttribute(2, ref weight));

        // Pink can be deleted although paper Pink uses it, but only once; the colours are back to
        // six.
        Assert.True(jse.DeleteAttribute((int)JSE_PropertyValues.MediaColorAttribute, "Pink"));
        Assert.False(jse.DeleteAttribute((int)JSE_PropertyValues.MediaColorAttribute, "Pink"));
        Assert.Equal(6, jse.GetNumOfColorAttributes());
    }

    [Fact]
    public void TheDefaultPaperMustBeInTheCatalog()
    {
        Assert.Equal(0, jse.AddPaper("A4", "White", "Plain", 210, 297, 2, 80, 1, 0, 0));
        Assert.True(jse.SetDefaultPaper("A4"));
        // A3 is not a paper in the catalog, so the default stays A4.
        Assert.False(jse.SetDefaultPaper("A3"));
        Assert.Equal((int)JSE_Error.MediaFilePaperNotFoundError, jse.GetLastError());
        string name;
        jse.GetDefault(out name);
        Assert.Equal("A4", name);
    }

    [Fact]
    public void ASavedCatalogLoadsBack()
    {
        jse.AddAttribute((int)JSE_PropertyValues.MediaColorAttribute, "Pink");
        jse.AddPaper("A4", "Pink", "Plain", 210, 297, 2, 80, 1, 1, 0);
        jse.SetDefaultPaper("A4");
        string file = SavedCatalog();
        Assert.True(File.Exists(Path.Combine(dir, "shop.def")) && File.Exists(Path.Combine(dir, "shop.cat.atr")));

        // A bare new JSE() resets the shared engine, so the load below starts from the system
        // catalog.
        new JSE();
        Assert.True(jse.LoadCatalogSafe(file));
        string color, name;
        jse.GetMediaColor(1, out color);
        jse.GetDefault(out name);
        // The load restored both papers, Pink from the attributes file, precollated 1 and the
        // default A4.
        Assert.Equal(new object[] { 2, "A4", "Pink", 1, "A4" }, new object[] { jse.GetNumOfMedia(), Paper(1), color, jse.GetMediaPrecollated(1), name });

        new JSE(file, "en", false);
        Assert.Equal(2, jse.GetNumOfMedia());
        new JSE();
        // A relative name is looked up in the current directory, which finally restores for the
        // tests that follow.
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;
        try { Assert.True(jse.LoadCatalogSafe("shop.cat")); }
        finally { Environment.CurrentDirectory = cwd; }
        Assert.Equal(2, jse.GetNumOfMedia());
        new JSE();
        // The file was saved in en, so asking for fr fails with MediaFileLanguageError, and the
        // engine keeps the system catalog's one paper.
        new JSE(file, "fr", false);
        Assert.Equal((int)JSE_Error.MediaFileLanguageError, jse.GetLastError());
        Assert.Equal(1, jse.GetNumOfMedia());
    }

    [Fact]
    public void AFailedLoadLeavesTheCatalogAsItWas()
    {
        // The file holds the system catalog while the engine also has A4, so each refused load can
        // be seen to leave paper 1 as A4.
        string file = SavedCatalog();
        jse.AddPaper("A4", "White", "Plain", 210, 297, 2, 80, 1, 0, 0);

        // A paper line with only three fields is refused as badly described.
        File.WriteAllText(file, "en;Letter\r\nA3;Letter;White\r\n");
        Assert.False(jse.LoadCatalogSafe(file));
        Assert.Equal((int)JSE_Error.MediaFileLineDescriptionError, jse.GetLastError());
        // A full line for A3, which the saved definitions lack, is refused as not found.
        File.WriteAllText(file, "en;A3\r\nA3;A3;White;Plain;80;1;0;0\r\n");
        Assert.False(jse.LoadCatalogSafe(file));
        Assert.Equal((int)JSE_Error.MediaFilePaperNotFoundError, jse.GetLastError());
        File.Delete(Path.Combine(dir, "shop.def"));
        Assert.False(jse.LoadCatalogSafe(file));
        Assert.Equal("A4", Paper(1));
        jse.Clear_JSE_Controller_Error();

        // Rewriting shop.def from the engine puts A4's size in it; the catalog is now written as
        // UTF-16.
        jse.SavePaperDefinitions(Path.Combine(dir, "shop.def"));
        File.WriteAllText(file, "en;A4\r\nA4;A4;Orange;Plain;80;1;0;0\r\n", Encoding.Unicode);
        // Orange is not a colour attribute, yet the load succeeds with one paper and reports
        // MediaFileContentError as a warning, which is cleared apart from errors.
        Assert.True(jse.LoadCatalogSafe(file));
        Assert.Equal(1, jse.GetNumOfMedia());
        Assert.Equal((int)JSE_Error.MediaFileContentError, jse.GetLastWarning());
        jse.Clear_JSE_Controller_Warning();
        Assert.Equal(0, jse.CheckForWarning() + jse.CheckForError());
    }

    [Fact]
    public void IsFileWinCompatibleRefusesBigEndianAndUnicodeWithBareLineFeeds()
    {
        string file = Path.Combine(dir, "f.txt");
        Action<string, Encoding> write = (text, encoding) => File.WriteAllText(file, text, encoding);
        // The file does not exist yet.
        Assert.False(jse.IsFileWinCompatible(file));
        // Accepted: UTF-8 without a byte order mark, even with a bare line feed, and little-endian
        // UTF-16 with CR LF. Refused: UTF-16 with a bare line feed, and big-endian UTF-16.
        write("en;Letter\n", new UTF8Encoding(false));
        Assert.True(jse.IsFileWinCompatible(file));
        write("en;Letter\r\nA4\r\n", Encoding.Unicode);
        Assert.True(jse.IsFileWinCompatible(file));
        write("en;Letter\r\nA4\n", Encoding.Unicode);
        Assert.False(jse.IsFileWinCompatible(file));
        write("en;Letter\r\n", Encoding.BigEndianUnicode);
        Assert.False(jse.IsFileWinCompatible(file));
    }

    [Fact]
    public void ALockedCatalogRefusesEveryChange()
    {
        jse.AddPaperDefinition(210, 297, 2, "A4");
        string file = SavedCatalog();
        // true opens the saved catalog locked.
        new JSE(file, "en", true);
        Assert.Equal(-1, jse.AddPaper("A3", "White", "Plain", 297, 420, 2, 80, 1, 0, 0));
        Assert.Equal((int)JSE_Error.MediaFileLockError, jse.GetLastError());
        jse.Clear_JSE_Controller_Error();
        // || stops at the first true, so a false result means every call ran and each was refused.
        Assert.False(jse.AddPaperSizeExists("A4", 1, "White", 80, "Plain", 1, 0, 0)
            || jse.DeletePaper(0) || jse.DeletePaperIndexReferences(0) || jse.AddPaperDefinition(297, 420, 2, "A3")
            || jse.DeletePaperDefinition(1) || jse.AddAttribute(3, "Pink") || jse.DeleteAttribute(3, "Red")
            || jse.SetDefaultPaper("Letter"));
        Assert.Equal((int)JSE_Error.MediaFileLockError, jse.GetLastError());
        // One paper, the definitions for Letter and A4, six colours: nothing changed.
        Assert.Equal(new[] { 1, 2, 6 }, new[] { jse.GetNumOfMedia(), jse.GetNumberOfDefinitions(), jse.GetNumOfColorAttributes() });
    }

    /// <summary>
    /// Each row gives characters the category accepts and a string it refuses; for example,
    /// Category9 takes hex digits and refuses g.
    /// </summary>
    [Theory]
    [InlineData(JSE_IsCategoryNumType.Category1, "aZ09", "a_")]
    [InlineData(JSE_IsCategoryNumType.Category2, "A_9", "a")]
    [InlineData(JSE_IsCategoryNumType.Category3, "!~a", "a b")]
    [InlineData(JSE_IsCategoryNumType.Category4, "a b~", "a\t")]
    [InlineData(JSE_IsCategoryNumType.Category5, "a_Z9", "a-")]
    [InlineData(JSE_IsCategoryNumType.Category6, "_aZ", "a9")]
    [InlineData(JSE_IsCategoryNumType.Category7, "0189", "1a")]
    [InlineData(JSE_IsCategoryNumType.Category8, "0127", "8")]
    [InlineData(JSE_IsCategoryNumType.Category9, "09afAF", "g")]
    [InlineData(JSE_IsCategoryNumType.Category10, "AZ", "Ab")]
    [InlineData(JSE_IsCategoryNumType.Category12, "aZ", "a1")]
    [InlineData(JSE_IsCategoryNumType.Category13, "90", "é")]
    [InlineData(JSE_IsCategoryNumType.None, "", "a")]
    public void IsCategoryTakesOnlyTheCategorysCharacters(JSE_IsCategoryNumType category, string valid, string invalid)
    {
        // None accepts nothing, not even the empty string.
        Assert.Equal(category != JSE_IsCategoryNumType.None, StringCategoryVerifier.IsCategory(valid, valid.Length, category));
        Assert.False(StringCategoryVerifier.IsCategory(invalid, invalid.Length, category));
    }
}
