// The game server stand-in (a plain stand-in, not the real server): the requests of private and world chat and invites to fight.
using System;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        /// <summary>The room an accepted invite makes (one number a room).</summary>
        long lastInviteRoomId = 700000;

        /// <summary>Private chat (target 1) and world chat (target 4): the text back to the sender and the push 609 (SendChatMsgBDC,
        /// the sender as simpleUser) to the player spoken to, or to every player in the world channel (the sender too);
        /// an empty text is refused (FAIL_CHAT_CONTENT_IS_EMPTY). The in-match short messages (target 2) are not this part's.
        /// Invites to fight: the invite and its cancel go to the invited player as the push 310 (InvitemessageBDC: Invite/Cancel,
        /// the inviter as playerInfo); the invited player's answer goes back to the inviter (Accept with a new room, or Refuse).</summary>
        bool Chat(Session s, object payload, ref NotifyProtocol n)
        {
            switch (payload)
            {
                case SendChatMsgReq c when c.target == Consts_Fields.CHAT_TARGET_PRIVATE || c.target == Consts_Fields.CHAT_TARGET_WORLD:
                    if (string.IsNullOrEmpty(c.text))
                    {
                        n.result = ErrorCodes_Fields.FAIL_CHAT_CONTENT_IS_EMPTY;
                        n.msg = "聊天内容为空";
                        return true;
                    }
                    n.sendChatMsgResp = new SendChatMsgResp { text = c.text };
                    s.Send(n);
                    n = null;
                    var chat = new ChatInfo
                    {
                        target = c.target,
                        time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                        text = c.text,
                        simpleUser = new SimpleUser { userId = s.Player.userId, headId = s.Player.headId, nickName = s.Player.nickName },
                    };
                    var bdc = new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC, result = ProtocolConsts_Fields.SUCCESS, sendChatMsgBDC = new SendChatMsgBDC { msg = chat } };
                    if (c.target == Consts_Fields.CHAT_TARGET_PRIVATE)
                    {
                        if (c.tagUserid != 0) Push(bdc, c.tagUserid);
                    }
                    else
                    {
                        Push(bdc, 0);
                    }
                    return true;
                case InvitemessageReq i:
                    n.invitemessageResq = new InvitemessageResq { taguserid = i.taguserid };
                    s.Send(n);
                    n = null;
                    if (i.taguserid != 0) Push(Invite(Consts_Fields.INVITE_FIGHT_REQ_SEND, s.Player, 0), i.taguserid);
                    return true;
                case CancelInvitemessageReq c:
                    n.cancelInvitemessageResp = new CancelInvitemessageResp();
                    s.Send(n);
                    n = null;
                    if (c.taguserid != 0) Push(Invite(Consts_Fields.INVITE_FIGHT_REQ_REMOVE, s.Player, 0), c.taguserid);
                    return true;
                case AgreeInvitemessageReq a:
                    long roomId = a.handleMsg == Consts_Fields.INVITE_FIGHT_RESP_ACCEPT ? Interlocked.Increment(ref lastInviteRoomId) : 0;
                    n.agreeInvitemessageResp = new AgreeInvitemessageResp { handleMsg = a.handleMsg, inviterid = a.inviterid, roomId = roomId };
                    s.Send(n);
                    n = null;
                    if (a.inviterid != 0) Push(Invite(a.handleMsg, s.Player, roomId), a.inviterid);
                    return true;
            }
            return false;
        }

        static NotifyProtocol Invite(int handleMsg, PlayerInfo from, long roomId)
        {
            return new NotifyProtocol
            {
                protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_INVITE_FIGHT_BDC,
                result = ProtocolConsts_Fields.SUCCESS,
                invitemessageBDC = new InvitemessageBDC { handleMsg = handleMsg, playerInfo = from, roomId = roomId },
            };
        }
    }
}
