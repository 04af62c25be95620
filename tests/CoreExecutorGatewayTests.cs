/*
 * Tests the engine gateway with xUnit facts. Each fact opens its own gateway in a using block and
 * usually starts a session with InitializeCore. The session gets a command line of slash-prefixed
 * Name=value settings, which later come back through getters or shape engine results. EngineLog
 * points Console.Error at a StringWriter so assertions can read what the engine writes there.
 * NativeInts builds unmanaged int arrays, and the caller frees them with Marshal.FreeHGlobal.
 * Native strings and records that the gateway returns are read with Marshal helpers, and some are
 * handed back to the gateway's DeAllocate methods.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SharedTypes_Managed;
using Xunit;

// The engine behind the gateway keeps its state per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreExecutorGatewayTests
{
	/// <summary>
	/// Runs the calls and returns what the engine wrote to its log on standard error.
	/// </summary>
	private static string EngineLog(Action calls)
	{
		// The previous writer is kept so the finally block can restore it even when calls throw;
		// without this, later tests would keep writing into this StringWriter.
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try
		{
			// Assertions placed inside calls run while output is captured, and their failures
			// still propagate once the writer is restored.
			calls();
		}
		finally
		{
			Console.SetError(error);
		}
		return log.ToString();
	}

	private static IntPtr NativeInts(params int[] values)
	{
		// The block comes from AllocHGlobal and is not freed here, so the caller owns it and must
		// release it with Marshal.FreeHGlobal. For example, three values take 12 bytes.
		IntPtr list = Marshal.AllocHGlobal(values.Length * sizeof(int));
		Marshal.Copy(values, 0, list, values.Length);
		return list;
	}

	#region settings and sign-in
	[Fact]
	public void SessionStartsWithItsSettings()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			// A value may itself be a slash (Date) or contain a space (HelpFile) and still come
			// back whole. Dotted suffixes such as Century.2 are read back through the index
			// argument.
			Assert.True(gateway.InitializeCore("/specialoldzorder=y /Date=/ /Century.2=19 /HelpFile=C:/help files/app.chm /DateMode.0=E /LocalMagicFlag.4=7"));
			Assert.True(gateway.GetSpecialOldZorder());
			Assert.Equal('/', gateway.GetDate());
			Assert.Equal(19, gateway.GetCentury(2));
			Assert.Equal("C:/help files/app.chm", gateway.GetHelpFile());
			Assert.Equal('E', gateway.GetDateMode(0));
			Assert.Equal(7, gateway.GetLocalMagicFlag(4, 1));
			// No LocalMagicFlag.5 setting exists, so the second argument comes back as a default:
			// index 4 gives 7 from the line, and index 5 gives the passed 1.
			Assert.Equal(1, gateway.GetLocalMagicFlag(5, 1));
		}
	}

	[Fact]
	public void MalformedCommandLineIsRefusedAndANewSessionForgetsTheLast()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			Assert.True(gateway.InitializeCore("/CodePage=1252"));
			// A setting without a leading slash, or a slash setting without '=', makes
			// InitializeCore return false.
			Assert.False(gateway.InitializeCore("User=ann"));
			Assert.False(gateway.InitializeCore("/User=ann /Password"));
			// An empty line is accepted, and CodePage reading 0 shows that the earlier session's
			// 1252 did not carry over.
			Assert.True(gateway.InitializeCore(""));
			Assert.Equal(0, gateway.GetCodePage());
		}
	}

	[Fact]
	public void SignInTakesTheRightPasswordOnly()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/User=ann /Password=secret");
			// The user name matches regardless of case, while the password must match exactly.
			Assert.True(gateway.Authenticate("ANN", "secret"));
			Assert.False(gateway.Authenticate("ann", "Secret"));
			Assert.False(gateway.Authenticate("bob", "secret"));
		}
	}

	[Fact]
	public void MessagesAndNamesAreTranslatedOrPassedThrough()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/MessageString.7=Record locked /TranslateByMLS.Hello=Bonjour /TranslateLogicalName.home=/srv/app");
			Assert.Equal("Record locked", gateway.GetMessageString(7));
			// An unknown message number yields null, whereas unknown MLS and logical names come
			// back unchanged.
			Assert.Null(gateway.GetMessageString(8));
			Assert.Equal("Bonjour", gateway.TranslateByMLS(1, "Hello"));
			Assert.Equal("Bye", gateway.TranslateByMLS(1, "Bye"));
			Assert.Equal("/srv/app", gateway.TranslateLogicalName(1, "home"));
			Assert.Equal("work", gateway.TranslateLogicalName(1, "work"));
		}
	}

	#endregion

	#region events
	[Fact]
	public void EventsArePendingUntilTheEventsLoopHandlesThem()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/User=ann");
			string log = EngineLog(() =>
			{
				gateway.AddAction(1, 5, 0, 42, 0, 0, 0, false, false, 'U', false);
				gateway.AddAction(1, 5, 0, 42, 0, 0, 0, false, false, 'U', false);
				gateway.AddAction(1, 5, 0, 42, 0, 0, 0, false, false, 'S', false);
				gateway.HandleInternalEventMenuSelection(1, 9, IntPtr.Zero, 0, "main");
				// The count depends on the context, the second argument and the type letter: the
				// two 'U' actions count twice and the 'S' action does not count, and context
				// argument 6 gives 0.
				Assert.Equal(2u, gateway.GetActionCount(1, 5, 42, 'U'));
				Assert.Equal(0u, gateway.GetActionCount(1, 6, 42, 'U'));
				Assert.True(gateway.IsWaiting(1));
				gateway.EventsLoop();
			});
			Assert.Equal(0u, gateway.GetActionCount(1, 5, 42, 'U'));
			Assert.False(gateway.IsWaiting(1));
			Assert.Contains("EventsLoop handled HandleInternalEventMenuSelection 1 9", log);
			// Splitting on the marker yields one more piece than there are occurrences, hence the
			// minus one. Four means the three actions plus the menu selection, so duplicates are
			// not merged.
			Assert.Equal(4, log.Split("EventsLoop handled").Length - 1);
		}
	}

	[Fact]
	public void StopDropsOnlyThatContextAndTerminateEndsTheSession()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/User=ann /Password=secret");
			string log = EngineLog(() =>
			{
				gateway.AddKeyboardEvent(1, 13, 0, false, 0, "main", 0, 0, 0, 0, 0, 0, 0, 0);
				gateway.RaiseContextSwitchEvents(2, 1);
				// Stop clears only context 1's pending keyboard event; context 2 still waits
				// because of its context-switch events.
				gateway.Stop(1);
				Assert.False(gateway.IsWaiting(1));
				Assert.True(gateway.IsWaiting(2));
				gateway.TerminateCore();
			});
			Assert.Contains("Stop 1", log);
			Assert.Contains("TerminateCore", log);
			Assert.False(gateway.IsWaiting(2));
			// TerminateCore also drops the session's sign-in settings, so the same credentials
			// fail afterwards.
			Assert.False(gateway.Authenticate("ann", "secret"));
		}
	}
	#endregion

	#region task fields and state
	[Fact]
	public void FieldValuesAreReadBackAndNullFieldsSaySo()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/FieldValue.1.3=old");
			gateway.UpdateFieldValueAndStartRecompute(1, 1, 1, "Ann Lee", false);
			// Passing true as the last argument marks field 3 null and overrides its preset value.
			gateway.UpdateFieldValueAndStartRecompute(1, 1, 3, "ignored", true);
			IntPtr value = IntPtr.Zero;
			bool isNull = true;
			gateway.GetFieldValue(1, 1, 1, ref value, ref isNull);
			Assert.False(isNull);
			Assert.Equal("Ann Lee", Marshal.PtrToStringUni(value));
			// The returned string is native memory owned by the caller, so it is released before
			// value is reused.
			gateway.DeAllocateUnmanagedMemoryForString(value);
			gateway.GetFieldValue(1, 1, 3, ref value, ref isNull);
			Assert.True(isNull);
			Assert.Equal(IntPtr.Zero, value);
			Assert.True(gateway.IsFieldNull(1, 1, 3));
			Assert.False(gateway.IsFieldNull(1, 1, 1));
			// Field 2 was never set and field 3 is null, and both render as empty entries in the
			// comma-joined result.
			Assert.Equal("Ann Lee,,", gateway.GetDataViewContent(1, 1, "1,2,3"));
		}
	}

	[Fact]
	public void TaskStateIsSerializedAndParentLinksAreFollowed()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/ParentTaskID.4=3 /ParentTaskID.3=1 /Modal.5=Y");
			IntPtr isns = NativeInts(10, 11, 12);
			IntPtr tabs = NativeInts(2, 1);
			gateway.SetModal(1, 4, true);
			gateway.UpdateTabOrderFromRuntimDesigner(1, 4, isns, tabs, 2);
			gateway.UpdateHiddenControlsList(1, 4, isns, 3);
			gateway.SubformRefresh(1, 4, 6, false);
			gateway.UpdateFieldValueAndStartRecompute(1, 4, 2, "x", false);
			// The lines appear in alphabetical key order, joined by "\n". TabOrder pairs isns with
			// tabs by position (10:2, 11:1) for a count of 2. Modal.5 from the command line is
			// absent because only task 4 is serialized.
			Assert.Equal("FieldValue.4.2=x\nHiddenControls.4=10,11,12\nModal.4=Y\nSubformHidden.4.6=N\nTabOrder.4=10:2,11:1", gateway.SerializeTask(1, 4));
			gateway.ApplyTabOrderAfterTableReorder(1, 4, tabs, 2);
			// After the reorder, TabOrder holds only the tab numbers, 2,1.
			Assert.Contains("TabOrder.4=2,1", gateway.SerializeTask(1, 4));
			Marshal.FreeHGlobal(isns);
			Marshal.FreeHGlobal(tabs);

			// Task 4's parent is 3, and 3's parent is 1, so the depth is 2. Task 1 has no parent
			// and has depth 0.
			Assert.Equal(2, gateway.GetTaskDepth(1, 4));
			Assert.Equal(0, gateway.GetTaskDepth(1, 1));
			Assert.Equal(4, gateway.GetAncestorTaskID(1, 4, 0));
			Assert.Equal(1, gateway.GetAncestorTaskID(1, 4, 2));
			// Generation 0 is the task itself, generation 2 reaches task 1, and generation 3 goes
			// past the root, which gives 0.
			Assert.Equal(0, gateway.GetAncestorTaskID(1, 4, 3));
		}
	}
	#endregion

	#region native results
	[Fact]
	public void ExpressionResultsAreNativeRecords()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/EvaluateExpression.1.2=Zoë /ItemVal.3=abc");
			ManagedExpVal unicode = Marshal.PtrToStructure<ManagedExpVal>(gateway.EvaluateExpression(1, 1, 2, 'A', true, 'A'));
			Assert.Equal((sbyte)'A', unicode.attr);
			Assert.Equal(0, unicode.isNull);
			// len counts characters: "Zoë" gives 3.
			Assert.Equal(3, unicode.len);
			Assert.Equal("Zoë", Marshal.PtrToStringUni(unicode.data));
			// With the fifth argument false, the data comes back readable as an ANSI string
			// instead of a Unicode one.
			ManagedExpVal ansi = Marshal.PtrToStructure<ManagedExpVal>(gateway.EvaluateExpression(1, 1, 2, 'U', false, 'A'));
			Assert.Equal("Zoë", Marshal.PtrToStringAnsi(ansi.data));
			ManagedExpVal absent = Marshal.PtrToStructure<ManagedExpVal>(gateway.EvaluateExpression(1, 1, 9, 'N', true, 'N'));
			Assert.Equal(1, absent.isNull);
			Assert.Equal(IntPtr.Zero, absent.data);

			IntPtr buffer = gateway.MemAllocForExpResult(1, 'A', 64);
			// Writing the last byte, index 63, checks that the whole requested size is usable.
			Marshal.WriteByte(buffer, 63, 7);
			Assert.Equal(7, Marshal.ReadByte(buffer, 63));
			Assert.Equal("abc", Marshal.PtrToStringUni(gateway.GetItemVal(1, 3)));
			Assert.Equal(IntPtr.Zero, gateway.GetItemVal(1, 4));
		}
	}

	[Fact]
	public void DotNetControlDetailsComeFromTheSettings()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/DNControlKey.2=41 /DNControlEventsDetails.2=Click,KeyDown");
			Assert.Equal(41, gateway.GetDNControlKey(1, 2));
			IntPtr keyPtr = IntPtr.Zero, namesPtr = IntPtr.Zero;
			gateway.GetDNControlEventsDetails(1, 2, ref keyPtr, ref namesPtr);
			// keyPtr points at a native int holding the key, and namesPtr points at one
			// comma-joined Unicode string.
			Assert.Equal(41, Marshal.ReadInt32(keyPtr));
			Assert.Equal("Click,KeyDown", Marshal.PtrToStringUni(namesPtr));
		}
	}

	[Fact]
	public void SampleMarshallingReturnsNativeCopies()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			BridgeTestInnerClass_M[] structs = { new BridgeTestInnerClass_M { i = 1, j = 2 }, new BridgeTestInnerClass_M { i = 30, j = 40 } };
			// Pinning gives the native side a fixed address for the struct array until Free.
			GCHandle pinned = GCHandle.Alloc(structs, GCHandleType.Pinned);
			IntPtr ints = NativeInts(100, 200);
			IntPtr strRef = IntPtr.Zero, intRef = IntPtr.Zero;
			string log = EngineLog(() => gateway.ManagedToUnmanagedSampleMethod("sample", 5, 2.5, true, pinned.AddrOfPinnedObject(), 2, ref strRef, ref intRef, ints, 2));
			pinned.Free();
			Marshal.FreeHGlobal(ints);
			Assert.Equal("sample", Marshal.PtrToStringUni(strRef));
			// 378 equals 5 + (1+2+30+40) + (100+200), the sum of every integer passed in.
			Assert.Equal(378, Marshal.ReadInt32(intRef));
			Assert.Contains("ManagedToUnmanagedSampleMethod 2.5 True", log);
			gateway.DeAllocateUnmanagedMemoryForString(strRef);
			gateway.DeAllocateUnmanagedMemoryForInt(intRef);
			// Releasing IntPtr.Zero must not throw.
			gateway.DeAllocateUnmanagedMemoryForInt(IntPtr.Zero);
		}
	}
	#endregion

	#region log, windows and print
	[Fact]
	public void LogLinesCarryTheirLevel()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			string log = EngineLog(() =>
			{
				gateway.WriteErrorToLog(3, "disk full");
				gateway.WriteWarningToLog(3, "slow");
				gateway.WriteDebugToLog(3, "step 1");
			});
			// Each entry is one line of level name, number and text; the debug level is labelled
			// DEBRIEF.
			Assert.Equal(new[] { "MESSAGE_TYPE_ERROR 3 disk full", "MESSAGE_TYPE_WARNING 3 slow", "MESSAGE_TYPE_DEBRIEF 3 step 1" }, log.TrimEnd().Split(Environment.NewLine));
		}
	}

	[Fact]
	public void WindowsGetNewHandlesAndPrintWorkReachesTheLog()
	{
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			gateway.InitializeCore("/ShowPrintDialog=2");
			IntPtr first = IntPtr.Zero, second = IntPtr.Zero;
			int answer = 0;
			string log = EngineLog(() =>
			{
				// Each call returns a distinct handle, and the log records handles through
				// IntPtr.ToString.
				first = gateway.CreateGuiWindow(0, "Edit", "one", 0, 0, 0, 10, 10, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
				second = gateway.CreateGuiWindow(0, "Edit", "two", 0, 0, 0, 10, 10, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
				gateway.PrintPreviewStart(1, IntPtr.Zero, 2, true, first);
				gateway.PrintPreviewSetCursor(IntPtr.Zero);
				gateway.PrintPreviewUpdate(IntPtr.Zero);
				gateway.PrintPreviewClose(IntPtr.Zero);
				gateway.DestroyGuiWindow(second);
				answer = gateway.ShowPrintDialog(IntPtr.Zero);
			});
			Assert.NotEqual(first, second);
			// ShowPrintDialog returns the ShowPrintDialog setting from the command line.
			Assert.Equal(2, answer);
			Assert.Contains("CreateGuiWindow 0 Edit two", log);
			Assert.Contains("PrintPreviewStart 1 0 2 True " + first, log);
			Assert.Contains("PrintPreviewSetCursor 0", log);
			Assert.Contains("PrintPreviewUpdate 0", log);
			Assert.Contains("PrintPreviewClose 0", log);
			Assert.Contains("DestroyGuiWindow " + second, log);
		}
	}
	#endregion

	#region release
	[Fact]
	public void GatewayDisposedTwiceDoesNotFail()
	{
		CoreExecutorGateway gateway = new CoreExecutorGateway();
		gateway.Dispose();
		// A second Dispose must not throw.
		gateway.Dispose();
	}
	#endregion
}
