/*
 * Round-trips a devcaps file through DevcapsParser and checks that printers and both kinds of
 * medium come back with their values. It also checks that an unknown printer platform makes Parse
 * throw.
 */
using System;
using System.IO;
using DevcapsLib;
using Xunit;

public class DevcapsParserTests
{
    /// <summary>
    /// {0} is filled by string.Format with the platform; the XML holds no other braces, which
    /// Format would read as placeholders. The defaults medium has a width but no length, and the
    /// Medium has a length only, so the round trip also shows absent values staying null.
    /// </summary>
    const string Devcaps = @"<ManufacturingCapabilities>
  <PrinterList><PrinterDefaults><Printer><PrinterPlatform Enum=""{0}"" /></Printer></PrinterDefaults></PrinterList>
  <MediumList>
    <SystemMediumDefaults><SystemMedium><SubstrateColor Enum=""White"" />
      <BoundedMediumData><Width>215.9</Width><SubstrateSizeName>Letter</SubstrateSizeName><MediumWeight>90</MediumWeight></BoundedMediumData>
    </SystemMedium></SystemMediumDefaults>
    <Medium><SystemMedium><SubstrateType Enum=""Paper"" /><BoundedMediumData><Length>420</Length></BoundedMediumData></SystemMedium><Name>Blue A3</Name></Medium>
  </MediumList>
</ManufacturingCapabilities>";

    static string WriteDevcaps(string platform)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, string.Format(Devcaps, platform));
        return path;
    }

    [Fact]
    public void WriteThenParseKeepsPrintersAndBothKindsOfMedium()
    {
        string copy = Path.GetTempFileName();
        // Parse, Write to a second file, then Parse that file, so the checks below see only what
        // Write kept.
        DevcapsParser.Write(DevcapsParser.Parse(WriteDevcaps("NexPress_M700")), copy);
        ManufacturingCapabilities mc = DevcapsParser.Parse(copy);

        Assert.Equal(PrinterPlatformEnum.NexPress_M700, mc.PrinterList.PrinterDefaults[0].PrinterPlatform.Enum);
        Assert.Equal(2, mc.MediumList.Count);
        SystemMediumDefaults defaults = Assert.IsType<SystemMediumDefaults>(mc.MediumList[0]);
        Assert.Equal("White", defaults.SystemMedium.SubstrateColor.Enum);
        Assert.Equal(215.9m, defaults.SystemMedium.BoundedMediumData.Width);
        Assert.Null(defaults.SystemMedium.BoundedMediumData.Length);
        Assert.Equal("Letter", defaults.SystemMedium.BoundedMediumData.SubstrateSizeName);
        Assert.Equal(90, defaults.SystemMedium.BoundedMediumData.MediumWeight);
        Medium medium = Assert.IsType<Medium>(mc.MediumList[1]);
        Assert.Equal("Blue A3", medium.Name);
        Assert.Equal("Paper", medium.SystemMedium.SubstrateType.Enum);
        Assert.Equal(420m, medium.SystemMedium.BoundedMediumData.Length);
    }

    [Fact]
    public void ParseRefusesAPrinterPlatformTheEnumDoesNotName()
    {
        // NexPress_2100 is not a member of PrinterPlatformEnum.
        Assert.Throws<InvalidOperationException>(() => DevcapsParser.Parse(WriteDevcaps("NexPress_2100")));
    }
}
