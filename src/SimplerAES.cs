namespace MilkLivePDAClient
{
    /// <summary>
    /// Configuration constructs it and calls nothing on it.
    /// </summary>
    public class SimplerAES
    {
        public SimplerAES()
        {
        }
    }
}
