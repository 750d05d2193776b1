using System.IO;
using System.Text;
using CommFunctions;
using DataAccess;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void C1_ReadProgramSettings()
    {
        Assert.Equal("示例程序", CommDefine.GetExEName());
        Assert.Equal(102400, CommDefine.GetRFileBlock());
        using (TestSettings.Config("WFileBlock", "204800"))
        {
            Assert.Equal(204800, CommDefine.GetWFileBlock());
        }
        Assert.False(CommDefine.GetMaxFileWay());
        Assert.False(CommDefine.IsMaxFileWay());
        using (TestSettings.Canshu("MaxFileWay", "true"))
        {
            Assert.True(CommDefine.GetMaxFileWay());
            Assert.True(CommDefine.IsMaxFileWay());
        }
    }

    [Theory]
    [InlineData("")]
    [InlineData("0")]
    [InlineData("-5")]
    [InlineData("abc")]
    public void C1_BadBlockSizeFallsBackTo102400(string value)
    {
        using (TestSettings.Config("WFileBlock", value))
        using (TestSettings.Config("RFileBlock", value))
        {
            Assert.Equal(102400, CommDefine.GetWFileBlock());
            Assert.Equal(102400, CommDefine.GetRFileBlock());
        }
    }

    [Fact]
    public void C1_BigFileModeOnTheLocalNetworkOnlyOver5MB()
    {
        string small = Path.GetTempFileName(), large = Path.GetTempFileName();
        File.WriteAllBytes(small, new byte[1000]);
        File.WriteAllBytes(large, new byte[5 * 1024 * 1024 + 1]);
        Assert.False(CommDefine.IsMaxFileWay(small));
        Assert.True(CommDefine.IsMaxFileWay(large));
        File.Delete(small);
        File.Delete(large);
    }

    [Fact]
    public void C2_ReadAndWriteIniFiles()
    {
        string ini = Path.Combine(Path.GetTempPath(), "c2_test.ini");
        File.WriteAllText(ini, "[A]\r\nx=1\r\n");
        Assert.True(OperatorIniFile.WritePrivateProfileString("B", "Name", "值 2", ini));
        Assert.True(OperatorIniFile.WritePrivateProfileString("a", "Y", "42", ini));
        StringBuilder sb = new StringBuilder(50);
        OperatorIniFile.GetPrivateProfileString("b", "name", "none", sb, sb.Capacity, ini);
        Assert.Equal("值 2", sb.ToString());
        OperatorIniFile.GetPrivateProfileString("B", "missing", "none", sb, sb.Capacity, ini);
        Assert.Equal("none", sb.ToString());
        Assert.Equal(42, OperatorIniFile.GetPrivateProfileInt("A", "y", 0, ini));
        Assert.Equal(7, OperatorIniFile.GetPrivateProfileInt("A", "none", 7, ini));
        byte[] section = new byte[50];
        OperatorIniFile.GetPrivateProfileSection("A", section, section.Length, ini);
        Assert.Equal("x=1\0Y=42\0\0", Encoding.UTF8.GetString(section, 0, 10));
        Assert.True(OperatorIniFile.WritePrivateProfileSection("A", "z=3", ini));
        OperatorIniFile.GetPrivateProfileSection("A", section, section.Length, ini);
        Assert.Equal("z=3\0\0", Encoding.UTF8.GetString(section, 0, 5));
        File.Delete(ini);
    }

    [Fact]
    public void D3_ConnectionStringFromTheShippedConfig()
    {
        DbObjectSql db = new DbObjectSql();
        Assert.Equal("data source=127.0.0.1,14330;uid=sa;pwd='Danbao#2026';database=danbaodata_new71;Connection Timeout=60", db.strcon);
    }
}
