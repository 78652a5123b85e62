// Stand-in for the Android platform: the device's console, reading commands from stdin or a file.
using AndroidStandIn;

var home = System.Environment.GetEnvironmentVariable("HOME") ?? Directory.GetCurrentDirectory();
string commandsFile = null;
for (var i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--home": home = args[++i]; break;
        default: commandsFile = args[i]; break;
    }
}

Device device;
try
{
    device = Device.Boot(Path.GetFullPath(home));
}
catch (Exception e)
{
    Console.Error.WriteLine("boot failed: " + e);
    return 1;
}

var input = commandsFile != null ? new StreamReader(commandsFile) : Console.In;
var interactive = commandsFile == null && !Console.IsInputRedirected;
while (true)
{
    if (interactive) Console.Write("> ");
    var line = input.ReadLine();
    if (line == null) break;
    if (commandsFile != null && line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) Console.WriteLine("> " + line.Trim());
    try
    {
        Console.Write(device.Run(line));
    }
    catch (DeviceException e)
    {
        Console.WriteLine("! " + e.Message);
    }
    catch (Exception e)
    {
        // What would stop the app on a phone: shown, and the device goes on.
        Console.WriteLine("! the app stopped: " + e);
    }
    if (line.Trim() == "quit" || device.Closed)
    {
        if (device.Closed && line.Trim() != "quit") Console.WriteLine("== (the app is closed)");
        break;
    }
}
return 0;
