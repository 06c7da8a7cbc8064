// Stand-in for end.exe, the separate program that MainForm starts when it closes. It exits at once.
public static class End
{
    public static void Main()
    {
    }
}
