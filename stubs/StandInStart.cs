// Starts the program with its search-engine and activation settings pointed at the stand-in
// server (stubs/server.py) on 127.0.0.1, leaving the shipped defaults alone. Mono does not read
// user-scoped setting values from the program's .exe.config, so they are set in the process
// before the program's own Main runs.
//     mono StandInStart.exe <path of IntihalBulmaYazilimi.exe> <port of the stand-in>
using System;
using System.Reflection;

static class StandInStart
{
    [STAThread]
    static void Main(string[] args)
    {
        Assembly program = Assembly.LoadFrom(args[0]);
        PointSettings(program, args[1]);
        program.EntryPoint.Invoke(null, null);
    }

    /// <summary>
    /// Points the program's engine and activation settings at the stand-in on 127.0.0.1:port;
    /// the tests use it too.
    /// </summary>
    internal static void PointSettings(Assembly program, string port)
    {
        string root = "http://127.0.0.1:" + port;
        Type settingsType = program.GetType("IntihalBulmaYazilimi.Properties.Settings");
        object settings = settingsType.GetProperty("Default").GetValue(null, null);
        string[,] values =
        {
            { "googleUrl", root + "/google/search?q={0}&lr=lang_tr&start={1}" },
            { "askUrl", root + "/ask/web?q={0}" },
            { "bingUrl", root + "/bing/search?q=\"{0}\"" },
            { "canadaUrl", root + "/canada/search/web?mkt=tr-tr&q={0}" },
            { "PlimusActivateKeyURL", root + "/activate?key={0}" }
        };
        for (int i = 0; i < values.GetLength(0); i++)
            settingsType.GetProperty(values[i, 0]).SetValue(settings, values[i, 1], null);
    }
}
