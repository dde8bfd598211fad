// Stand-in for Chartboost's CBLocation: the named places an ad is cached and shown for.
namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
        public static readonly CBLocation GameOver = new CBLocation("Game Over");

        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public enum CBImpressionError
    {
        NotInitialized,
        NoAdFound
    }

    // No click is ever made on a stand-in ad, so no click error is reported.
    public enum CBClickError
    {
        Internal
    }
}
