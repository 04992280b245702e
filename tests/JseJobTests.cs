/*
 * Checks how job settings become the text GetJobTicket returns. It also checks that a pending
 * error leaves the settings reading back empty and the ticket empty until cleared, and that Close
 * empties the engine.
 */
using System;
using JSEmanaged;
using Xunit;

public class JseJobTests : IDisposable
{
    readonly JSE jse = new JSE();

    public void Dispose()
    {
        jse.Close();
    }

    [Fact]
    public void TheJobTicketHoldsEverySettingAndTheBodyPapersRecord()
    {
        jse.AddPaper("Blue", "Blue", "Cover", 210, 297, 2, 90, 1, 0, 0);
        jse.CopyCount = 3;
        jse.BodyPaper = "Letter";
        jse.PlexMode = (int)JSE_FeatureValues.PrintingFlipLongEdge;
        jse.CollateCkecked = 1;
        jse.DocumentExit = (int)JSE_FeatureValues.JobExitStacker;
        jse.StapleMode = (int)JSE_FeatureValues.StapleTop;
        jse.SetTileFor = "Report";
        jse.SetJobFeatureRangeValue((int)JSE_FeatureTypes.PrintFromToSelection, 1, 10);
        jse.SetJobFeatureString((int)JSE_FeatureTypes.UserNameSelection, "ann");
        jse.SetSlipsFeature((int)JSE_FeatureValues.PrintingOneSided, 2, 4, "Blue");
        jse.SetInsertsFeature(2, 5, 5, "Letter");

        // Features come as number=value lines, with a range written as from-to as in 206=1-10.
        // Then come Title, the body paper's catalog record (Letter: 8.5;11;0;White;Plain;75) and
        // one PageLevelFeature line for each slip or insert.
        Assert.Equal("0=3\n1=Letter\n2=2\n4=1\n10=3\n11=2\n206=1-10\n224=ann\n2000=1\nTitle=Report\n"
            + "BodyPaper=Letter;8.5;11;0;White;Plain;75\n"
            + "PageLevelFeature=1;1;2;4;Blue\nPageLevelFeature=2;0;5;5;Letter\n", jse.GetJobTicket());
    }

    [Fact]
    public void AfterAnErrorTheSettersAreEmptyAndThereIsNoTicketUntilItIsCleared()
    {
        // Tabloid is not in the catalog; while its error is pending, the settings below read back
        // as 0 and empty.
        jse.BodyPaper = "Tabloid";
        Assert.Equal((int)JSE_Error.MediaFilePaperNotFoundError, jse.GetLastError());
        jse.CopyCount = 5;
        jse.BodyPaper = "Letter";
        jse.SetTileFor = "Report";
        Assert.Equal(new object[] { 0, "", "" }, new object[] { jse.CopyCount, jse.BodyPaper, jse.SetTileFor });
        Assert.Equal("", jse.GetJobTicket());

        jse.Clear_JSE_Controller_Error();
        // A range from 4 to 2 is out of bounds.
        jse.SetSlipsFeature(1, 4, 2, "Letter");
        Assert.Equal((int)JSE_Error.IndexOutOfBound, jse.GetLastError());
        jse.Clear_JSE_Controller_Error();
        jse.CopyCount = 5;
        // 2000=1 is written even with only the copy count set.
        Assert.Equal("0=5\n2000=1\n", jse.GetJobTicket());
    }

    [Fact]
    public void CloseEmptiesTheEngine()
    {
        jse.CopyCount = 2;
        jse.SetTileFor = "Report";
        // Close also drops the papers, so the media count is 0.
        jse.Close();
        Assert.Equal(0, jse.GetNumOfMedia());
        Assert.Equal("", jse.GetJobTicket());
    }
}
