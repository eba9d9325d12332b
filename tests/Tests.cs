/*
 * Drives the real sign-in window end to end against a local Python stub server, and checks the
 * network fingerprint against Linux's /sys and /proc data. The first test puts shell scripts named
 * browser and xdg-open first on PATH and runs dllmain on an STA thread. A WinForms timer then
 * feeds the newest open form to a queue of steps, and each step returns false until its form type
 * is on top. Finally it checks the stub's request count, the address given to the custom browser,
 * the trace log path handed to xdg-open, and the trace file's start and end lines.
 */
using CBShared;
using frontend;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class Tests
{
    /// <summary>
    /// Returns a step that ignores other window types, so the timer retries it on the next tick
    /// until a T is on top.
    /// </summary>
    static Func<Form, bool> On<T>(Action<T> act) => form =>
    {
        if (!(form is T t))
            return false;
        act(t);
        return true;
    };

    /// <summary>
    /// Posts the click to the form's message loop instead of running it inside the timer tick, so a
    /// modal dialog the click opens does not block the step.
    /// </summary>
    static void Click(Form form, string button) => form.BeginInvoke((Action)((Button)form.Controls[button]).PerformClick);

    static Func<Form, bool> SignIn(string password) => On<FormLogin>(form =>
    {
        form.Controls["txtID"].Text = "taro";
        form.Controls["txtPassword"].Text = password;
        Click(form, "btnLogin");
    });

    static Func<Form, bool> Message(string text) => form =>
    {
        // While the login window is still on top the message box has not appeared yet, so the step
        // waits.
        if (form is FormLogin)
            return false;
        // Mono's message box keeps its text here.
        Assert.Equal(text, form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
        form.Close();
        return true;
    };

    [Fact]
    public void SignInWindow_RefusesBadSignIns_ThenOpensAnsweredAddressInChosenBrowser_AndReturns()
    {
        // The test's own browser and xdg-open: each leaves its argument in its path + ".txt".
        var bin = Directory.CreateDirectory(Path.GetTempPath() + "frontend-tests").FullName;
        // The colon-separated PATH assumes a Unix system, where Open falls back to starting
        // xdg-open by name.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        foreach (var name in new[] { "browser", "xdg-open" })
        {
            File.WriteAllText($"{bin}/{name}", "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
            Process.Start("chmod", $"+x {bin}/{name}").WaitForExit();
            File.Delete($"{bin}/{name}.txt");
        }
        var logged = 0; // one line at start, then one a request
        var server = Process.Start(new ProcessStartInfo("python3", "../../../../stubs/signin_server.py 18080 taro:secret")
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
        });
        server.ErrorDataReceived += (s, e) => logged++;
        server.BeginErrorReadLine();
        AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
        // Waits up to ten seconds for the stub's first stderr line, which is taken as the sign
        // that it is listening.
        SpinWait.SpinUntil(() => logged > 0, 10000);

        // Each tick gives the newest window to the next step.
        var steps = new Queue<Func<Form, bool>>(new[]
        {
            SignIn(""),
            Message("IDとパスワードを入力してください。"),
            SignIn("wrong"),
            Message("IDまたはパスワードが正しくありません。"),
            On<FormLogin>(form => Click(form, "btnConfig")),
            On<FormConfig>(form =>
            {
                form.cbUseBrowser.SelectedIndex = form.cbUseBrowser.FindStringExact(FormUtil.CustomBrowser);
                form.txtCustomBrowser.Text = bin + "/browser";
                Click(form, "btnShowLog");
                Click(form, "btnOK");
            }),
            SignIn("secret"),
        });
        Exception error = null;
        var host = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) =>
            {
                var forms = Application.OpenForms.Cast<Form>().ToList();
                // A step is removed only when it returns true, and an exception closes every open
                // form so dllmain returns and the test can report the error.
                try { if (steps.Count > 0 && steps.Peek()(forms.Last())) steps.Dequeue(); }
                catch (Exception ex) { error = ex; forms.ForEach(x => x.Close()); }
            };
            new dllmain();
        });
        host.SetApartmentState(ApartmentState.STA);
        host.Start();
        Assert.True(host.Join(30000), "dllmain did not return");
        // Three lines means the start line plus two requests, one for the wrong password and one
        // for the right one; the empty password never reaches the server.
        SpinWait.SpinUntil(() => logged == 3, 5000);
        Assert.Equal(3, logged);
        Assert.Null(error);
        Assert.Empty(steps);
        SpinWait.SpinUntil(() => File.Exists(bin + "/browser.txt"), 5000);
        var fp1 = BGTasks.GetNetFingerprint()["FP1"].ToCSV(",");
        Assert.Equal("http://127.0.0.1:18080/home?id=taro&fp1=" + Uri.EscapeDataString(fp1), File.ReadAllText(bin + "/browser.txt").Trim());
        Assert.Equal(TraceLog.TraceFileName, File.ReadAllText(bin + "/xdg-open.txt").Trim());
        Assert.Matches(@"\[DLL Start\] Assembly:frontend, .*\nINFO: \[DLL End  \]\n$", File.ReadAllText(TraceLog.TraceFileName));
    }

    [Fact]
    public void Fingerprint_TakesUpAdapters_AndResolvedGateways()
    {
        var fingerprint = BGTasks.GetNetFingerprint();
        var up = Directory.GetDirectories("/sys/class/net").Where(x => !x.EndsWith("/lo") && File.ReadAllText(x + "/operstate") == "up\n");
        Assert.Equal(up.Select(x => File.ReadAllText(x + "/address").Trim().Replace(":", "").ToUpper()).OrderBy(x => x), fingerprint["FP1"].OrderBy(x => x));
        var gateways = NetworkInterface.GetAllNetworkInterfaces().SelectMany(x => x.GetIPProperties().GatewayAddresses);
        var resolved = File.ReadLines("/proc/net/arp").Where(x => gateways.Any(g => x.StartsWith(g.Address + " ")) && x.Contains(" 0x2 "));
        // The MAC stands at column 41 of /proc/net/arp.
        Assert.Equal(resolved.Select(x => x.Substring(41, 17).Replace(":", "").ToUpper()), fingerprint["FP2"]);
    }
}
