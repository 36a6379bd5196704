// The game server stand-in (a plain stand-in, not the real server): the match's rules from the seed (its "battle" section).
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private BattleRules battle = new BattleRules();

        /// <summary>The rules of a match (seed.json "battle").</summary>
        public BattleRules Battle { get { return battle; } }

        /// <summary>What the server stand-in needs to run a match: the sheep (the server's copy of the client's
        /// sheepInfo: type and the score it brings home), the cards dealt, the props laid on the ground, the fruits,
        /// the fight time by room type and the loot of the settle.</summary>
        public sealed class BattleRules
        {
            /// <summary>Seconds a match lasts by room type ("default" for the others), as the client's timer counts.</summary>
            public Dictionary<string, int> fightSeconds { get; set; } = new Dictionary<string, int>();
            /// <summary>The sheep types dealt (in turn) and what each scores.</summary>
            public List<SheepRule> sheep { get; set; } = new List<SheepRule>();
            /// <summary>Cards each player holds in the queue at the start.</summary>
            public int startCards { get; set; } = 5;
            /// <summary>The lanes where the opponent answers each sheep the player sends there with its own head card,
            /// opponentAnswerMs later (empty: the opponent plays nothing).</summary>
            public List<int> opponentAnswerLines { get; set; } = new List<int>();
            public int opponentAnswerMs { get; set; } = 1000;
            /// <summary>Props laid on the ground at the start (objectId, lineId, posX, propType).</summary>
            public List<GroundProp> groundProps { get; set; } = new List<GroundProp>();
            /// <summary>The score a grass prop (4001..4005) gives the sheep that picks it up, by prop id.</summary>
            public Dictionary<string, int> grassScore { get; set; } = new Dictionary<string, int>();
            /// <summary>The fruit's prop id (its prop_attr in tbl_prop_info) and how long its buff lasts (ms).</summary>
            public int fruitPropId { get; set; }
            public int fruitEffectTime { get; set; } = 30000;
            /// <summary>The in-battle phrases (shop tab 7) by prop id: the text said.</summary>
            public Dictionary<string, string> phrases { get; set; } = new Dictionary<string, string>();
            /// <summary>What the winner and the loser get (gold, chests), granted at the settle.</summary>
            public List<Prop> winLoots { get; set; } = new List<Prop>();
            public List<Prop> loseLoots { get; set; } = new List<Prop>();
            public List<Prop> winTreasures { get; set; } = new List<Prop>();
            /// <summary>The rank score (exp) the winner and the loser get (PlayerSettleInfo.fightScore), granted at the settle.</summary>
            public int winRankScore { get; set; }
            public int loseRankScore { get; set; }
            /// <summary>Seconds into the match after which the seated opponent gives up (0: he never does).</summary>
            public int opponentGivesUpSeconds { get; set; }
            /// <summary>Seconds the seated opponent takes to load the level: the match starts that long after the player's ResourceLoadedReq.</summary>
            public int opponentLoadSeconds { get; set; }
        }

        public sealed class SheepRule
        {
            public int type { get; set; }
            public int score { get; set; }
        }
    }
}
