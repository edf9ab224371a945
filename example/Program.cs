// Stand-in for the host program: loads PluginIO and fires its Mimic click.
using System;
using System.Reflection;
using System.Windows.Forms;
using PluginLibrary;

static class Program
{
    [STAThread]
    static void Main()
    {
        var plugin = new PluginIO();
        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
        var button = new Button { Text = "Mimic" };
        // Mimic_Click is a non-public instance method of PluginIO, so it is fetched by reflection
        // and invoked with the button's sender and event arguments.
        var click = typeof(PluginIO).GetMethod("Mimic_Click", flags);
        button.Click += (s, e) => click.Invoke(plugin, new[] { s, e });
        new ToolTip().SetToolTip(button, (string)typeof(PluginIO).GetMethod("HoverText", flags).Invoke(plugin, null));
        var form = new Form();
        form.Controls.Add(button);
        // On close, the plugin is stopped first, which joins its worker thread, and is then
        // cleaned up, destroyed and disposed.
        form.FormClosed += delegate
        {
            plugin.Plugin_Stop();
            plugin.Plugin_Cleanup();
            plugin.Plugin_Destroy();
            plugin.Dispose();
        };
        // The worker thread starts before the message loop.
        plugin.Plugin_Start();
        Application.Run(form);
    }
}
