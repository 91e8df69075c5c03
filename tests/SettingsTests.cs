/*
 * Checks server settings read from AppConfig.xml, the invoke XML of Update_Control, the trial
 * check of Business against the licence file UserKey writes, and UserKey's DES round trip; symlink
 * comes from libc.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using BLL;
using HISdataengine.Util;
using Xunit;

public class SettingsTests
{
    [DllImport("libc")]
    private static extern int symlink(string target, string link);

    [Fact]
    public void ServerSettingsComeFromAppConfig()
    {
        using (new TestFolder())
        {
            // The copy goes into the working folder that TestFolder set.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppConfig.xml"), "AppConfig.xml");
            string ifConnect = null, commport = null;

            new ReadConfig().getServerCfg(ref ifConnect, ref commport);

            Assert.Equal("true", ifConnect);
            Assert.Equal("1", commport);
        }
    }

    [Fact]
    public void EncodeInvokeNamesTheMethod()
    {
        Assert.Equal("<invoke name=\"getState\" returntype=\"xml\" />", new Update_Control().EncodeInvoke("getState"));
    }

    [Fact]
    public void TrialCheckRefusesAMissingFileNoLicenceAndAnExpiredOne()
    {
        // "D:" here is a plain subfolder of Root.
        using (new TestFolder("D:"))
        {
            var licence = new UserKey("D:\\myuser");

            // No licence file exists yet.
            Assert.Equal("缺少项目文件，D盘myuser！", new Business("12345678").verdict());

            // Under Mono, File.Exists looks for the name as it is written, where writing maps it to
            // D:/myuser: a link under that name lets ReadTest see the file that WriteTest writes.
            symlink("D:/myuser", "D:\\myuser");
            licence.WriteTest("no licence");
            Assert.Equal("文件内容不正确", new Business("12345678").verdict());

            // A licence encrypted with the same key that Business gets is still refused, with a
            // third message.
            licence.WriteTest(licence.EncryptDES("2000-1-1*2000-1-1^30", "12345678"));
            Assert.Equal("系统未注册，请与开发商联系！", new Business("12345678").verdict());
        }
    }

    [Fact]
    public void DesRoundTripsAndAWrongKeyGivesTheInputBack()
    {
        var key = new UserKey("unused");
        string secret = key.EncryptDES("2000-1-1*2000-1-1^30", "12345678");

        Assert.NotEqual("2000-1-1*2000-1-1^30", secret);
        Assert.Equal("2000-1-1*2000-1-1^30", key.DecryptDES(secret, "12345678"));
        // A wrong key gives the input back rather than throwing.
        Assert.Equal(secret, key.DecryptDES(secret, "87654321"));
    }
}
