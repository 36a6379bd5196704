// Tests of the NGUI / QFramework / MiniJSON stand-ins' behaviour.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StandInTests
{
    class Single : QFramework.QSingleton<Single> { public int n; private Single() { n = 7; } }

    [Fact]
    public void ButtonClickRunsOnClick()
    {
        var go = new GameObject("btn");
        var b = go.AddComponent<UIButton>();
        int hits = 0; UIButton seen = null;
        EventDelegate.Add(b.onClick, () => { hits++; seen = UIButton.current; });
        b.OnClick();
        Assert.Equal(1, hits); Assert.Same(b, seen); Assert.Null(UIButton.current);
        b.isEnabled = false; b.OnClick();
        Assert.Equal(1, hits);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void InputValueFiresOnChangeAndShowsOnLabel()
    {
        var go = new GameObject("in");
        var input = go.AddComponent<UIInput>();
        input.label = go.AddComponent<UILabel>();
        int changes = 0;
        EventDelegate.Set(input.onChange, () => changes++);
        input.value = "hello";
        Assert.Equal("hello", input.label.text); Assert.Equal(1, changes);
        input.value = "hello";
        Assert.Equal(1, changes);
    }

    [Fact]
    public void TweenMovesOverFramesAndFiresOnFinished()
    {
        var go = new GameObject("tw");
        bool done = false;
        var tp = TweenPosition.Begin(go, 0.5f, new Vector3(100, 0, 0));
        tp.SetOnFinished(() => done = true);
        EngineLoop.Frame(0.1f); EngineLoop.Frame(0.1f); EngineLoop.Frame(0.1f);
        Assert.True(go.transform.localPosition.x > 0 && go.transform.localPosition.x < 100);
        Assert.False(done);
        for (int i = 0; i < 10; i++) EngineLoop.Frame(0.1f);
        Assert.Equal(100f, go.transform.localPosition.x, 3);
        Assert.True(done); Assert.False(tp.enabled);
        Object.Destroy(go); EngineLoop.Frame(0.1f);
    }

    [Fact]
    public void GridPlacesActiveChildrenInRows()
    {
        var go = new GameObject("grid");
        var g = go.AddComponent<UIGrid>();
        g.cellWidth = 10; g.cellHeight = 20; g.maxPerLine = 2;
        var kids = new List<GameObject>();
        for (int i = 0; i < 4; i++) kids.Add(NGUITools.AddChild(go));
        kids[1].SetActive(false);
        g.Reposition();
        Assert.Equal(new Vector3(0, 0, 0), kids[0].transform.localPosition);
        Assert.Equal(new Vector3(10, 0, 0), kids[2].transform.localPosition);
        Assert.Equal(new Vector3(0, -20, 0), kids[3].transform.localPosition);
        Object.Destroy(go); EngineLoop.Frame(0.1f);
    }

    [Fact]
    public void MiniJsonShapesAndSingleton()
    {
        var d = MiniJSON.Json.Deserialize("{\"a\":1,\"b\":1.5,\"c\":[true,null,\"x\"]}") as Dictionary<string, object>;
        Assert.IsType<long>(d["a"]); Assert.IsType<double>(d["b"]);
        var l = (List<object>)d["c"];
        Assert.Equal(true, l[0]); Assert.Null(l[1]); Assert.Equal("x", l[2]);
        Assert.Equal("{\"a\":1,\"c\":[true,null,\"x\"]}", MiniJSON.Json.Serialize(new Dictionary<string, object> { { "a", 1 }, { "c", l } }));
        Assert.Same(Single.Instance, Single.Instance); Assert.Equal(7, Single.Instance.n);
    }
}
