using System;
using BLL;
using HISdataengine.Util;
using Models;

/// <summary>
/// The host's part: the trial check first, then the room display's XML files in the working folder.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        var trial = new Business(args[0]);
        string refusal = trial.verdict();
        if (refusal != null)
        {
            Console.WriteLine(refusal);
            return 1;
        }
        trial.write();

        string ifConnect = null, commport = null;
        new ReadConfig().getServerCfg(ref ifConnect, ref commport);
        Console.WriteLine("ifConnect=" + ifConnect + " commport=" + commport);

        new SystemArugment().StartPath = Environment.CurrentDirectory;
        var xml = new XML_controllor();
        xml.createWeatherXml();
        xml.create_namexml();
        xml.create_statexml();
        xml.create_totalxml();
        return 0;
    }
}
