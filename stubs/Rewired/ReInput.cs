// Stand-in for Rewired's ReInput: the input system is ready at once and hands out players by id.
using System.Collections.Generic;

namespace Rewired
{
    public static class ReInput
    {
        private static readonly PlayerSet playerSet = new PlayerSet();

        public static bool isReady
        {
            get { return true; }
        }

        public static PlayerSet players
        {
            get { return playerSet; }
        }

        public class PlayerSet
        {
            private readonly Dictionary<int, Player> byId = new Dictionary<int, Player>();

            public Player GetPlayer(int playerId)
            {
                Player player;
                if (!byId.TryGetValue(playerId, out player))
                {
                    player = new Player();
                    byId[playerId] = player;
                }
                return player;
            }
        }
    }
}
