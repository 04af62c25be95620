/*
 * Tests the static handler registry on RteExecutorEndpoint. Each Register method stores a delegate
 * that the matching Invoke method calls. Registering again replaces that delegate, and registering
 * null clears it. Once cleared, Invoke returns a fixed default and leaves ref arguments untouched.
 * The handlers belong to the class rather than an instance, so the facts share them and run one at
 * a time under the assembly-wide setting.
 */
using System;
using Xunit;

public class RteExecutorEndpointTests
{
	[Fact]
	public void RegisteredHandlerAnswersTheEngineUntilReplacedOrCleared()
	{
		string asked = null;
		RteExecutorEndpoint.RegisterMessageBox((taskID, title, content, style) => { asked = taskID + " " + title + " " + content; return style + 1; });
		// The handler sees all four arguments and returns style + 1, so 4 gives 5.
		Assert.Equal(5, RteExecutorEndpoint.InvokeShowMessageBox(3, "Save", "Save changes?", 4));
		Assert.Equal("3 Save Save changes?", asked);

		RteExecutorEndpoint.RegisterMessageBox((taskID, title, content, style) => 7);
		Assert.Equal(7, RteExecutorEndpoint.InvokeShowMessageBox(3, "Save", "Save changes?", 4));

		RteExecutorEndpoint.RegisterMessageBox(null);
		Assert.Equal(0, RteExecutorEndpoint.InvokeShowMessageBox(3, "Save", "Save changes?", 4));
	}

	[Fact]
	public void HandlerWritesTheRefArgumentBackToTheEngine()
	{
		RteExecutorEndpoint.RegisterEvaluateOpcode((int taskID, int opCode, IntPtr expVals, int size, ref IntPtr resVal) => { resVal = (IntPtr)(opCode * 10); return size; });
		IntPtr result = IntPtr.Zero;
		// The handler writes 9 * 10 = 90 into resVal and returns the size, 2.
		Assert.Equal(2, RteExecutorEndpoint.InvokeEvaluateOpcode(1, 9, IntPtr.Zero, 2, ref result));
		Assert.Equal((IntPtr)90, result);

		RteExecutorEndpoint.RegisterEvaluateOpcode(null);
		// Presetting 5 lets the test see that a cleared handler leaves the ref argument alone.
		result = (IntPtr)5;
		Assert.Equal(0, RteExecutorEndpoint.InvokeEvaluateOpcode(1, 9, IntPtr.Zero, 2, ref result));
		Assert.Equal((IntPtr)5, result);
	}

	[Fact]
	public void EmptyEntryPointsReturnTheirDocumentedDefaults()
	{
		RteExecutorEndpoint.RegisterShowAuthenticationDialog((userName, password, applicationName) => true);
		Assert.True(RteExecutorEndpoint.InvokeShowAuthenticationDialog("ann", "secret", "app"));
		RteExecutorEndpoint.RegisterShowAuthenticationDialog(null);
		RteExecutorEndpoint.RegisterInvokeOS(null);
		RteExecutorEndpoint.RegisterUpdateSelectedTreeNode(null);
		RteExecutorEndpoint.RegisterInsertRowInDataViewControl(null);

		Assert.False(RteExecutorEndpoint.InvokeShowAuthenticationDialog("ann", "secret", "app"));
		string errMsg = "none";
		int exitCode = 3;
		// Cleared defaults differ by entry point: false, -1 with both ref values untouched, true
		// for the tree node, and -1.
		Assert.Equal(-1, RteExecutorEndpoint.InvokeInvokeOS("ls", true, false, 0, ref errMsg, ref exitCode));
		Assert.Equal("none", errMsg);
		Assert.Equal(3, exitCode);
		Assert.True(RteExecutorEndpoint.InvokeUpdateSelectedTreeNode(1, 2));
		Assert.Equal(-1, RteExecutorEndpoint.InvokeInsertRowInDataViewControl(1));
	}
}
