/*
 * xUnit tests reach PluginIO's non-public members through the IO subclass, which sets Enable and
 * invokes named methods by reflection. They check that Plugin_Stop returns for both Enable values,
 * that each Mimic_Click call adds one open form, and the HoverText string for each Enable value.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PluginLibrary;
using Xunit;

public class IO : PluginIO
{
    public IO(bool enable) { this.Enable = enable; }

    public object Call(string name, params object[] args)
    {
        return typeof(PluginIO).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, args);
    }
}

public class PluginIOTests
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void StopEndsTheThread(bool enable)
    {
        var io = new IO(enable);
        io.Plugin_Start();
        // Stopping on its own thread lets a hang show as a failed five-second Join instead of
        // blocking the test.
        var stop = new Thread(io.Plugin_Stop);
        stop.Start();
        Assert.True(stop.Join(5000));
    }

    [Fact]
    public void EachMimicClickOpensAWindow()
    {
        var io = new IO(false);
        int open = Application.OpenForms.Count;
        io.Call("Mimic_Click", null, EventArgs.Empty);
        io.Call("Mimic_Click", null, EventArgs.Empty);
        Assert.Equal(open + 2, Application.OpenForms.Count);
    }

    [Fact]
    public void HoverTextShowsEnable()
    {
        Assert.Equal("Plugin IO\n-> Enable=False\n", new IO(false).Call("HoverText"));
        Assert.Equal("Plugin IO\n-> Enable=True\n", new IO(true).Call("HoverText"));
    }
}
