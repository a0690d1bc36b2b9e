/// <summary>
/// Runs the Small Basic program's _Main entry point on an STA thread.
/// </summary>
internal static class Program {
    [System.STAThread]
    private static void Main() {
        _SmallBasicProgram._Main();
    }
}
