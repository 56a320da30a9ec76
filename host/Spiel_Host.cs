public static class Spiel_Host
{
    public static void Main(string[] args)
    {
    }
}
