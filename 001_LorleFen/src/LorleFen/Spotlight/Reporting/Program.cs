namespace LorleFen.Spotlight.Reporting
{
    static class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
