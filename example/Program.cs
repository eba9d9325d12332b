// The shortest host: dllmain runs the sign-in window until it closes.
static class Program
{
    [System.STAThread]
    static void Main() => new frontend.dllmain();
}
