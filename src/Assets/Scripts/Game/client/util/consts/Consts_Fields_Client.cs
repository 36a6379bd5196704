/*
 * Fixed client integer constants: prop ids, a start step, a sentinel frame id, chat tab tags, bind
 * flags and a loading depth.
 */
namespace client.util.consts
{
    public static class Consts_Fields_Client
    {
        public const int PROP_DEFAULT_HEAD = 6901;
        public const int PROP_ACTIVE = 1004;
        public const int GameStartSequence = 2;
        public const int NullKeyFrameId = -1;
        public const int ChatTagFriend = 1;
        public const int ChatTagGame = 2;
        public const int ChatTagGroup = 3;
        /// <summary>
        /// Bound is 2 and unbound is 1, so 0 matches neither.
        /// </summary>
        public const int BindThirdTrue = 2;
        public const int BindThirdFalse = 1;
        public const int NetLoadingDepth = 100;
    }
}
