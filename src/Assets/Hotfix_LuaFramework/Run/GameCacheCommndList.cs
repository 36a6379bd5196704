/*
 * Buffers server frames sorted by frame id and hands them to game logic in that order, holding
 * back everything after a missing valid frame id. Enqueue drops duplicate and already-passed
 * frames, then recounts the ready run. Dequeue takes the head of that run and advances
 * validFrameIdIndex and lastFrameId, which later filtering and counting use.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using client.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 收到还没交给游戏逻辑的服务器帧，按帧Id排好.
    /// 有效帧（validFrameId不为-1，带指令）必须按validFrameId连续交出；中间缺了有效帧时，后面的帧都留着，
    /// 等补帧请求（从ValidFrameIdIndex开始重取）把缺的补上.空帧可以晚到的有效帧之前交出.
    /// 一帧也没交出过时（刚进关卡），从开局帧（帧Id 2）交起：断线后重进关卡时先到的新帧，等补回的开局以来的帧交完再交.
    /// </summary>
    public class GameCacheCommndList
    {
        //按帧Id排序的缓存帧
        private SortedList<long, GameFrameBDC> frames = new SortedList<long, GameFrameBDC>();
        //下一个应该交出的有效帧Id，-1表示还没收到过有效帧
        private long validFrameIdIndex = Consts_Fields_Client.NullKeyFrameId;
        //最近交出的帧Id
        private long lastFrameId = 0;
        //开局帧的帧Id
        private const long StartFrameId = 2;
        //可以连续交出的帧数
        private int count = 0;

        /// <summary>
        /// 可以马上交出的帧数.
        /// </summary>
        public int Count { get { return count; } }

        /// <summary>
        /// 缓存里有帧因为前面缺了有效帧而交不出.
        /// </summary>
        public bool HaveUnGetFrame { get { return frames.Count > count; } }

        /// <summary>
        /// 缺的第一个有效帧Id（补帧从这里开始；还没交出过帧时从1开始）.
        /// </summary>
        public long ValidFrameIdIndex { get { return validFrameIdIndex == Consts_Fields_Client.NullKeyFrameId ? 1 : validFrameIdIndex; } }

        /// <summary>
        /// 收下一帧（推送的或补帧得到的），重复的、已经交出过的帧不收，返回是否收下.
        /// </summary>
        public bool Enqueue(GameFrameBDC frame, bool isReGet)
        {
            if (frame == null || frames.ContainsKey(frame.frameId))
            {
                return false;
            }
            if (frame.validFrameId != Consts_Fields_Client.NullKeyFrameId)
            {
                // A valid frame below validFrameIdIndex was already handed out. Before the first
                // valid frame is dequeued, no valid frame is refused here.
                if (validFrameIdIndex != Consts_Fields_Client.NullKeyFrameId && frame.validFrameId < validFrameIdIndex)
                {
                    return false;
                }
            }
            else if (frame.frameId <= lastFrameId)
            {
                return false;
            }
            frames.Add(frame.frameId, frame);
            // A late frame that fills a gap releases every frame queued behind it, so the run is
            // recounted each time a frame is accepted.
            CountReady();
            return true;
        }

        /// <summary>
        /// 交出下一帧，没有能交出的帧时返回null.
        /// </summary>
        public GameFrameBDC Dequeue()
        {
            if (count == 0)
            {
                return null;
            }
            // When count is above zero, the head starts the ready run, so removing it keeps the
            // rest of the run valid without a recount.
            GameFrameBDC frame = frames.Values[0];
            frames.RemoveAt(0);
            count--;
            if (frame.validFrameId != Consts_Fields_Client.NullKeyFrameId)
            {
                validFrameIdIndex = frame.validFrameId + 1;
            }
            if (frame.frameId > lastFrameId)
            {
                lastFrameId = frame.frameId;
            }
            return frame;
        }

        //从头数出连续可交出的帧：有效帧须接上validFrameIdIndex；还没交出过帧时须从开局帧数起
        private void CountReady()
        {
            count = 0;
            long next = validFrameIdIndex;
            foreach (GameFrameBDC frame in frames.Values)
            {
                // Until a frame is handed out, the head must have frame id 2 or lower. For
                // example, with only frames 40 to 45 cached, count stays 0.
                if (lastFrameId == 0 && count == 0 && frame.frameId > StartFrameId)
                {
                    break;
                }
                if (frame.validFrameId != Consts_Fields_Client.NullKeyFrameId)
                {
                    // For example, with validFrameIdIndex 5 and cached frames 10 (empty), 11
                    // (valid 5) and 12 (valid 7), count stops at 2 because 6 is missing. While
                    // next is unset, the first valid frame starts the chain.
                    if (next != Consts_Fields_Client.NullKeyFrameId && frame.validFrameId != next)
                    {
                        break;
                    }
                    next = frame.validFrameId + 1;
                }
                count++;
            }
        }
    }
}
