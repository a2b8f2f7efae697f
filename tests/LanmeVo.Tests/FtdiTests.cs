using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

// D2XX access through the stand-in driver (stubs/ftd2xx), its devices in FTD2XX.conf of the working
// directory, the first one the CDL210 logger stand-in on COM3.
public class FtdiTests : IDisposable
{
    readonly ValneNix.ValneNix valneNix;

    public FtdiTests()
    {
        App.Reset();
        Directory.SetCurrentDirectory(App.Work);
        File.WriteAllText("FTD2XX.conf", "CDL210 IR;COM3;eeprom.bin\nUSB IR 2;COM4\n");
        File.WriteAllBytes("eeprom.bin", Enumerable.Range(0, 128).Select(i => (byte)i).ToArray());
        File.WriteAllText("cdl210.txt", "serial=87654321\nfirmware=V9.99\nstart=2024-09-16 16:33:04\n" + string.Concat(Enumerable.Repeat("23.9 1483 45.5\n", 40)));
        App.Logger("CDL210", Path.GetFullPath("cdl210.txt"));
        valneNix = new ValneNix.ValneNix();
    }

    public void Dispose()
    {
        valneNix.Close();
    }

    [Fact]
    public void DevicesAreListedByDescription()
    {
        Assert.Equal(new[] { "CDL210 IR", "USB IR 2" }, valneNix.Description_Changed());
    }

    [Fact]
    public void OpenedDeviceTalksToTheLogger()
    {
        valneNix.Description_Changed();
        Assert.False(valneNix.Open("CDL210 IR"));
        Assert.False(valneNix.Write(Encoding.ASCII.GetBytes("I\r")));
        Assert.Equal("i 87654321 V9.99\r", Encoding.ASCII.GetString(valneNix.Read("\r", 300)));
        // The 40 points' dump (600 bytes) comes in several reads.
        Assert.False(valneNix.Write(Encoding.ASCII.GetBytes("D\r")));
        Assert.Equal(string.Concat(Enumerable.Repeat("d 239 1483 455\r", 40)), Encoding.ASCII.GetString(valneNix.Read("\r", 1000)));
    }

    [Fact]
    public void EepromIsReadFromTheImage()
    {
        valneNix.Description_Changed();
        valneNix.Open("CDL210 IR");
        Assert.Equal(new ushort[] { 0x0100, 0x0302, 0x0504, 0x0706 }, valneNix.ReadEEPROM(8));
        // The user area follows the serial-number string: pointer 0x12 plus length 0x13.
        Assert.Equal(new byte[] { 0x25, 0x26, 0x27 }, valneNix.ReadEEPROM_data(3));
    }

    [Fact]
    public void OpenFailsForAnUnknownDescription()
    {
        valneNix.Description_Changed();
        Assert.True(valneNix.Open("CDL211 IR"));
    }
}
