/*
 * Checks how get_app_name reads app_name.ini beside the test binaries, and that it falls back to a
 * default when the file or key is absent.
 */
using System;
using System.IO;
using Xunit;

public class dot_net_host_tests {
    [Fact]
    public void get_app_name_reads_the_ini_or_gives_the_default() {
        string path = AppContext.BaseDirectory + "\\app_name.ini";
        File.Delete(path);
        Assert.Equal("TOMATO_PLAYER", dot_net_host.get_app_name());
        File.WriteAllText(path, "[global]\r\nother=x\r\n");
        Assert.Equal("TOMATO_PLAYER", dot_net_host.get_app_name());
        // Expects section and key names to match regardless of case, the value to be trimmed, and
        // the key under [other] to be ignored.
        File.WriteAllText(path, "[other]\r\napp_name=wrong\r\n[Global]\r\n  APP_NAME =  Second Name  \r\n");
        Assert.Equal("Second Name", dot_net_host.get_app_name());
        File.Delete(path);
    }
}
