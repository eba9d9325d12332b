/*
 * Builds the list of browsers offered for selection, opens an address with the chosen one, and
 * lines up a label with its input box. The list comes from the StartMenuInternet registrations
 * under the current user and the local machine. A default entry with no program comes first and
 * the custom entry comes last. Open matches the chosen name against that list or takes the custom
 * program.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace frontend
{
    public static class FormUtil
    {
        public const string CustomBrowser = "カスタム";

        public class BrowserItem
        {
            public string Name, Program;
            public override string ToString() => Name;
        }

        public static object[] AvailableBrowserItem()
        {
            // A client without a shell\open\command value is skipped, the display name falls back
            // to the subkey name, and surrounding quotes are stripped from the command.
            var registered = from root in new[] { Registry.CurrentUser, Registry.LocalMachine }
                             let clients = root.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet")
                             where clients != null
                             from name in clients.GetSubKeyNames()
                             let client = clients.OpenSubKey(name)
                             let command = client.OpenSubKey(@"shell\open\command")?.GetValue("") as string
                             where command != null
                             select new BrowserItem { Name = client.GetValue("") as string ?? name, Program = command.Trim('"') };
            // Grouping by name keeps the first occurrence, so a browser registered under both the
            // current user and the local machine appears once, with the current user's command.
            return new[] { new BrowserItem { Name = "既定のブラウザ" } }
                .Concat(registered.GroupBy(x => x.Name).Select(x => x.First()))
                .Concat(new[] { new BrowserItem { Name = CustomBrowser } })
                .ToArray();
        }

        // With no program chosen, the system opens target: off Windows xdg-open, which Mono's shell execute misses.
        public static void Open(string target, string browser = null, string customBrowser = null)
        {
            var program = browser == CustomBrowser ? customBrowser
                : AvailableBrowserItem().Cast<BrowserItem>().FirstOrDefault(x => x.Name == browser)?.Program;
            if (string.IsNullOrEmpty(program) && Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(target);
            else
                Process.Start(new ProcessStartInfo(string.IsNullOrEmpty(program) ? "xdg-open" : program, $"\"{target}\"") { UseShellExecute = false });
        }

        // An input that the label reaches into starts just past it.
        public static void AdjustLabelInput(Label label, Control input)
        {
            // Centers the label on the input vertically, e.g. an input at top 7 with height 29 and
            // a 21-high label gives 7 + (29 - 21) / 2 = 11.
            label.Top = input.Top + (input.Height - label.Height) / 2;
            if (label.Right > input.Left)
            {
                var left = label.Right + label.Margin.Right;
                input.SetBounds(left, input.Top, input.Right - left, input.Height);
            }
        }
    }
}
