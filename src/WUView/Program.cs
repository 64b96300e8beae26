using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WUView.Helpers;

namespace WUView
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The Application must exist first: the relative URIs of the language dictionaries
            // resolve against it.
            Application app = new();
            ListBox shortcuts = new()
            {
                ItemsSource = ShortcutHelpers.GetShortcutList().Select(item => $"{item.Description}: {item.Shortcut}")
            };
            app.Run(new Window
            {
                Title = $"{ThisAssembly.AssemblyTitle} {ThisAssembly.AssemblyVersion}",
                Content = shortcuts
            });
        }
    }
}
