using System.IO;
using System.Text.RegularExpressions;
using CommFunctions;
using Xunit;

// The tests share one database and the settings files beside the test assembly.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Sets one key of Config.ini or Canshu.ini beside the tests for the length of a test.</summary>
public class TestSettings : System.IDisposable
{
    private readonly string file, key, old;

    public TestSettings(string file, string key, string value)
    {
        this.file = file;
        this.key = key;
        old = Regex.Match(File.ReadAllText(file), "(?m)^" + key + "=(.*?)\r?$").Groups[1].Value;
        OperatorIniFile.WritePrivateProfileString(key, key, value, file);
    }

    public static TestSettings Config(string key, string value) => new TestSettings(CommDefine.INIFILEPATH, key, value);

    public static TestSettings Canshu(string key, string value) => new TestSettings(CommDefine.CANSHUINIFILEPATH, key, value);

    public void Dispose() => OperatorIniFile.WritePrivateProfileString(key, key, old, file);
}
