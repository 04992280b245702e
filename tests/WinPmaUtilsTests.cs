/*
 * Tests StrResource by running this test assembly as its own program, MultiCastEventIssuer's
 * static events, and pmuTextBox's checks on typed characters through the TypedBox subclass.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using JSEmanaged;
using Win_PMA_Utils;
using Xunit;

public class WinPmaUtilsTests
{
    // A pmuTextBox that is typed into as Windows Forms does it: a WM_CHAR message for each character.
    class TypedBox : pmuTextBox
    {
        public TypedBox()
        {
            // Creating the control gives it the Handle that Type puts in each message.
            CreateControl();
        }

        public string Type(string keys)
        {
            foreach (char c in keys)
            {
                Message m = Message.Create(Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                // WndProc is called directly, so each character is handled and the text updated
                // before the next.
                WndProc(ref m);
            }
            return Text;
        }
    }

    // Run as a program, from its own folder as StrResource expects: prints a message and a label.
    static void Main()
    {
        Console.Write(StrResource.GetMessage("JobNumberRule") + "|" + StrResource.GetLabel("JobNumber"));
    }

    [Fact]
    public void StrResourceGivesTheMessagesAndLabelsFromTheProgramsFolder()
    {
        // The test assembly is started under mono, which runs Main above from the assembly's
        // folder, and its printed output is compared.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(WinPmaUtilsTests).Assembly.Location + "\"");
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        using (Process program = Process.Start(start))
        {
            Assert.Equal("Up to 6 digits, the first one not 0.|Job number:", program.StandardOutput.ReadToEnd());
        }
    }

    [Fact]
    public void AnEventReachesItsSubscriberOnly()
    {
        MultiCastEventIssuer issuer = new MultiCastEventIssuer();
        // Raising an event that has no subscriber does not throw.
        issuer.onCutToClipBrdEvent(EventArgs.Empty);
        object from = null;
        PaperCatChangedEventArgs received = null;
        CutToClipBrdDelegate cut = (sender, args) => from = sender;
        paperCatChangedEventHandler changed = (sender, args) => received = args;
        MultiCastEventIssuer.cutToClipBrdEvent += cut;
        MultiCastEventIssuer.paperCatChangedEvent += changed;
        try
        {
            PaperCatChangedEventArgs sizes = new PaperCatChangedEventArgs();
            // A copy event does not reach the cut subscriber; the cut handler gets the issuer as
            // its sender.
            issuer.onCopyToClipBrdEvent(EventArgs.Empty);
            Assert.Null(from);
            issuer.onCutToClipBrdEvent(EventArgs.Empty);
            issuer.onpaperCatChangedEvent(this, sizes);
            Assert.Same(issuer, from);
            Assert.Same(sizes, received);
        }
        finally
        {
            // The events are static, so the handlers are removed for the tests that follow.
            MultiCastEventIssuer.cutToClipBrdEvent -= cut;
            MultiCastEventIssuer.paperCatChangedEvent -= changed;
        }
    }

    [Fact]
    public void TypedCharactersOutsideTheCategoryAreRefused()
    {
        TypedBox box = new TypedBox();
        box.CategoryNum = JSE_IsCategoryNumType.Category9;
        // Category9 takes hex digits, so g and - are refused.
        Assert.Equal("0aF", box.Type("0gaF-"));
    }

    [Fact]
    public void ByteCountMaxCountsTheTextLessItsSelection()
    {
        TypedBox box = new TypedBox();
        box.ByteCountMax = 4;
        // a and b count one byte each and é counts two, so the first é reaches 4 and the second is
        // refused. After SelectAll the selected 4 bytes no longer count: two é make 4, and x is
        // refused.
        Assert.Equal("ab\u00e9", box.Type("ab\u00e9\u00e9"));
        box.SelectAll();
        Assert.Equal("\u00e9\u00e9", box.Type("\u00e9\u00e9x"));
    }

    [Fact]
    public void RegexToMatchIsTriedOnTheTextAsItWouldBe()
    {
        TypedBox box = new TypedBox();
        box.RegexToMatch = "^[1-9][0-9]*$";
        // A leading 0 fails the pattern, so the 0 is refused and 120 is typed.
        Assert.Equal("120", box.Type("0120"));
        // With the 1 selected, a 0 would make 020 and is refused, while a 9 replaces it.
        box.Select(0, 1);
        Assert.Equal("120", box.Type("0"));
        Assert.Equal("920", box.Type("9"));
    }

    [Fact]
    public void AControlCharacterIsNeverRefused()
    {
        TypedBox box = new TypedBox();
        box.Type("12");
        box.CategoryNum = JSE_IsCategoryNumType.Category10;
        box.ByteCountMax = 2;
        box.RegexToMatch = "^[A-Z]+$";
        // A backspace removes the 2 even though 1 fails both Category10 and the pattern; control
        // characters skip the checks.
        Assert.Equal("1", box.Type("\b"));
    }
}
