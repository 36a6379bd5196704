using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

// The battle: the rules the match rests on, in process through the game's own classes (the frame queue of the
// lockstep loop, the lane push), then the jobs as a player runs them through the start command's host.
public class BattleTests
{
    static GameFrameBDC Frame(long frameId, long validFrameId) { return new GameFrameBDC { frameId = frameId, validFrameId = validFrameId }; }

    [Fact]
    public void TheFrameQueueHandsFramesOnInOrderAndHoldsThemBehindAMissingValidFrame()
    {
        var queue = new GameCacheCommndList();
        // frames come in out of order: 3 (empty), 2 (the start, valid 2), 5 (valid 4) - valid frame 3 is missing
        Assert.True(queue.Enqueue(Frame(3, -1), false));
        Assert.True(queue.Enqueue(Frame(2, 2), false));
        Assert.True(queue.Enqueue(Frame(5, 4), false));
        Assert.False(queue.Enqueue(Frame(2, 2), false)); // a frame already held is not taken twice
        Assert.Equal(2, queue.Count);
        Assert.True(queue.HaveUnGetFrame);
        Assert.Equal(2, queue.Dequeue().frameId);
        Assert.Equal(3, queue.Dequeue().frameId);
        Assert.Null(queue.Dequeue());
        // the gap: fetch again from valid frame 3
        Assert.Equal(3, queue.ValidFrameIdIndex);
        Assert.True(queue.Enqueue(Frame(4, 3), true));
        Assert.False(queue.HaveUnGetFrame);
        Assert.Equal(new long[] { 4, 5 }, new[] { queue.Dequeue().frameId, queue.Dequeue().frameId });
        // what was handed on already comes in again from a re-fetch: not taken
        Assert.False(queue.Enqueue(Frame(4, 3), true));
        Assert.False(queue.Enqueue(Frame(3, -1), true));
        Assert.Equal(0, queue.Count);
    }

    static sheep Sheep(sheepOwner owner, int kg, int velocity, params Buff[] buffs)
    {
        var s = new GameObject("sheep").AddComponent<sheep>();
        s._sheepinfo = new sheepInfo(kg, velocity, 1);
        s._sheepinfo.setOwenr(owner);
        foreach (var b in buffs) s.buff.AddBuff(b);
        return s;
    }

    [Fact]
    public void OnALaneTheHeavierSidePushesTheLighterBackAndAWeightBuffCanTurnIt()
    {
        // 35 kg at 40 against 10 kg: mine push at 40 * (35 - 10) / (35 + 10)
        var mine = Sheep(sheepOwner.MySheep, 35, 40);
        var theirs = Sheep(sheepOwner.EnemySheep, 10, 60);
        float speed = sheepCtrl.getListSpeed(new List<sheep> { mine, theirs });
        Assert.Equal(40f * 25 / 45, speed, 3);
        Assert.Equal(speed, mine.nowSpeed, 3);
        Assert.Equal(-speed, theirs.nowSpeed, 3);

        // the enemy's fruit adds 30 kg: 40 kg against 35, they push at 60 * 5 / 75
        var fed = Sheep(sheepOwner.EnemySheep, 10, 60, new Buff { Type = BUFFType.AddWeight, Attr_add = 30 });
        speed = sheepCtrl.getListSpeed(new List<sheep> { mine, fed });
        Assert.Equal(4f, speed, 3);
        Assert.Equal(-4f, mine.nowSpeed, 3);
        Assert.Equal(4f, fed.nowSpeed, 3);

        // as heavy on both sides: nobody moves
        Assert.Equal(0f, sheepCtrl.getListSpeed(new List<sheep> { Sheep(sheepOwner.MySheep, 20, 50), Sheep(sheepOwner.EnemySheep, 20, 50) }));
    }

    [Fact]
    public void AFruitBuffCountsEachTimeAPropBuffOnceAndEachGoesByItself()
    {
        var buffs = new BuffList();
        var fruit1 = new Buff { Type = BUFFType.AddWeight, Attr_add = 20, EffectTime = 30000 };
        var fruit2 = new Buff { Type = BUFFType.AddWeight, Attr_add = 20, EffectTime = 30000 };
        buffs.AddBuff(fruit1);
        buffs.AddBuff(fruit2);
        buffs.AddBuff(BUFFType.WIND);
        buffs.AddBuff(BUFFType.WIND);
        Assert.Equal(3, buffs.Buff.Count);
        buffs.ReMoveBuff(fruit1);
        Assert.True(buffs.IsBuff(BUFFType.AddWeight));
        buffs.ReMoveBuff(BUFFType.WIND);
        Assert.False(buffs.IsBuff(BUFFType.WIND));
        Assert.Same(fruit2, buffs.Buff.Single());
    }
}
