using System.Diagnostics;
using System.IO;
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
        Directory.SetCurrentDirectory(dir);
        try
        {
            ValneNix.ValneNix valneNix = new ValneNix.ValneNix();
            Assert.Empty(valneNix.getAvailablePorts());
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
    public void UserDataPathExists()
    {
        Assert.True(Directory.Exists(new ValneNix.ValneNix().GetUserDataPath()));
    }
}
