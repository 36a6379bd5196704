// Stands in for Unity Test Tools' IntegrationTest: a test's outcome (pass, fail, a failed assertion) is written to the log, as no test runner is here.
using UnityEngine;

public static class IntegrationTest
{
    /// <summary>The running test passed.</summary>
    public static void Pass() { Debug.Log("IntegrationTest passed"); }
    /// <summary>The running test failed, for the given reason.</summary>
    public static void Fail(string reason) { Debug.LogError("IntegrationTest failed: " + reason); }
    /// <summary>Fails the running test with the message when the condition does not hold.</summary>
    public static void Assert(bool condition, string message) { if (!condition) Fail(message); }
}
