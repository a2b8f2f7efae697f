/*
 * Tests the ValneNix serial layer: finding ports from COM-named entries in the working directory,
 * a round trip to a simulated logger, and the user data path. Parallel runs are off for the
 * assembly because these tests change the process-wide current directory and share the app's
 * state.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ValneNixTests
{
    [Fact]
    public void AvailablePortsListTheComLinksOfTheWorkingDirectory()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string old = Directory.GetCurrentDirectory();
        // Ports are listed from the current directory, so an empty fresh one controls what is
        // found.
        Directory.SetCurrentDirectory(dir);
        try
        {
            ValneNix.ValneNix valneNix = new ValneNix.ValneNix();
            Assert.Empty(valneNix.getAvailablePorts());
            // ln links COM3 to /dev/tty, and the link then shows up with the serial port suffix.
            Process.Start("ln", "-s /dev/tty COM3").WaitForExit(10000);
            Assert.Equal(new[] { "COM3  (Serial Port)" }, valneNix.getAvailablePorts());
        }
        finally
        {
            Directory.SetCurrentDirectory(old);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void SerialReadsGiveWhatTheLoggerSent()
    {
        App.Reset();
        Directory.SetCurrentDirectory(App.Work);
        App.Logger("LOG220", "log220.txt");
        ValneNix.ValneNix valneNix = new ValneNix.ValneNix();
        Assert.Equal(1, valneNix.openPort("COM3  (Serial Port)", 9600));
        try
        {
            // The LOG220 echoes each byte in front of its answer.
            valneNix.WriteByte2ComPort(Encoding.ASCII.GetBytes("I\r"), 0, 2);
            Thread.Sleep(300);
            Assert.Equal("I\ri 22012345 88395V2.50\r", valneNix.getByteArray(4, 24));
            // An answer behind a two-character error prefix comes without the prefix.
            valneNix.WriteByte2ComPort(Encoding.ASCII.GetBytes("?? NG\r"), 0, 6);
            Thread.Sleep(300);
            Assert.Equal(" NG\r", valneNix.getBuffer());
        }
        finally
        {
            // closePort takes the bare name without the listing suffix.
            valneNix.closePort("COM3");
        }
    }

    [Fact]
    public void UserDataPathExists()
    {
        Assert.True(Directory.Exists(new ValneNix.ValneNix().GetUserDataPath()));
    }
}
