/// <summary>
/// Exits with its first argument parsed as an integer, else 0.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        return args.Length > 0 ? int.Parse(args[0]) : 0;
    }
}
