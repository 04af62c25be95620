// Stand-in for the native runtime engine that hosts this library; the engine itself can't be had
// here. It answers CoreExecutorGateway's calls from the session's start settings and from what the
// UI handed over since, and writes what the engine would log to standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using SharedTypes_Managed;

/// <summary>
/// One engine per process: its state is static and the bridge pointer is taken and not read. Each
/// member is named as CoreExecutorGateway calls it and does what its gateway caller asks for.
/// </summary>
internal static unsafe class NativeBridge
{
	#region engine state
	/// <summary>
	/// The session's settings (names ignore case), and the values the UI hands over since.
	/// </summary>
	private static readonly Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Pending events in the order they came: the gateway member, its context and task, and the
	/// arguments that follow the context.
	/// </summary>
	private static readonly List<(string Name, double Context, int Task, object[] Args)> _events = new List<(string Name, double Context, int Task, object[] Args)>();

	private static int _lastWindow;

	/// <summary>
	/// The settings kept per task, which SerializeTask returns.
	/// </summary>
	private static readonly string[] _taskState = { "FieldValue", "Modal", "TabOrder", "HiddenControls", "SubformHidden" };

	private static string ReadString(string name)
	{
		string value;
		return _settings.TryGetValue(name, out value) ? value : null;
	}

	private static bool ReadBool(string name)
	{
		return string.Equals(ReadString(name), "Y", StringComparison.OrdinalIgnoreCase);
	}

	private static char ReadChar(string name)
	{
		string value = ReadString(name);
		return string.IsNullOrEmpty(value) ? '\0' : value[0];
	}

	private static int ReadInt(string name)
	{
		int value;
		return int.TryParse(ReadString(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
	}

	private static string Line(string name, params object[] args)
	{
		return string.Join(" ", args.Prepend(name).Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)));
	}

	private static void Log(string name, params object[] args)
	{
		Console.Error.WriteLine(Line(name, args));
	}

	/// <summary>
	/// Queues one pending event of the context and logs it.
	/// </summary>
	private static void Post(string name, double contextID, int taskID, params object[] args)
	{
		_events.Add((name, contextID, taskID, args));
		Log(name, args.Prepend(contextID).ToArray());
	}

	private static int[] ReadInts(IntPtr list, int count)
	{
		return Enumerable.Range(0, count).Select(i => Marshal.ReadInt32(list, i * sizeof(int))).ToArray();
	}

	private static IntPtr NewInt(int value)
	{
		IntPtr result = Marshal.AllocHGlobal(sizeof(int));
		Marshal.WriteInt32(result, value);
		return result;
	}
	#endregion

	#region native memory
	internal static void* @new(ulong size)
	{
		return (void*)Marshal.AllocHGlobal((nint)size);
	}

	internal static void delete(void* ptr, ulong size)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}

	internal static void mem_free(void* ptr)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}
	#endregion

	#region session
	/// <summary>
	/// Starts a session from entries /Name=Value. An entry begins at a '/' at the start or after
	/// white space, and its value runs up to the next entry.
	/// </summary>
	internal static bool InitializeSession(CoreExecutorBridge* bridge, string cmdParam)
	{
		_settings.Clear();
		_events.Clear();
		_lastWindow = 0;
		if (string.IsNullOrEmpty(cmdParam))
			return true;
		if (cmdParam[0] != '/')
			return false;
		List<int> starts = Enumerable.Range(0, cmdParam.Length).Where(i => cmdParam[i] == '/' && (i == 0 || char.IsWhiteSpace(cmdParam[i - 1]))).ToList();
		starts.Add(cmdParam.Length);
		for (int k = 0; k + 1 < starts.Count; k++)
		{
			string entry = cmdParam.Substring(starts[k] + 1, starts[k + 1] - starts[k] - 1).TrimEnd();
			int eq = entry.IndexOf('=');
			if (eq < 0)
				return false;
			_settings[entry.Substring(0, eq)] = entry.Substring(eq + 1);
		}
		return true;
	}

	internal static void EventsLoop(CoreExecutorBridge* bridge)
	{
		foreach (var pending in _events)
		{
			Log("EventsLoop", "handled", Line(pending.Name, pending.Args.Prepend(pending.Context).ToArray()));
		}
		_events.Clear();
	}

	internal static void CoreEndSession(CoreExecutorBridge* bridge)
	{
		Log("TerminateCore");
		_settings.Clear();
		_events.Clear();
	}

	internal static bool AuthenticateUser(CoreExecutorBridge* bridge, string userId, string password)
	{
		string user = ReadString("User");
		return user != null && string.Equals(userId, user, StringComparison.OrdinalIgnoreCase) && password == ReadString("Password");
	}

	internal static void Stop(CoreExecutorBridge* bridge, double ctxId)
	{
		_events.RemoveAll(e => e.Context == ctxId);
		Log("Stop", ctxId);
	}
	#endregion

	#region settings
	internal static char GetDateMode(CoreExecutorBridge* bridge, int compIdx) { return ReadChar("DateMode." + compIdx); }
	internal static int GetCentury(CoreExecutorBridge* bridge, int compIdx) { return ReadInt("Century." + compIdx); }
	internal static char GetDate(CoreExecutorBridge* bridge) { return ReadChar("Date"); }
	internal static char GetTime(CoreExecutorBridge* bridge) { return ReadChar("Time"); }
	internal static char GetDecimal(CoreExecutorBridge* bridge) { return ReadChar("Decimal"); }
	internal static char GetThousands(CoreExecutorBridge* bridge) { return ReadChar("Thousands"); }
	internal static char GetLanguage(CoreExecutorBridge* bridge) { return ReadChar("Language"); }
	internal static int GetDefaultColor(CoreExecutorBridge* bridge) { return ReadInt("DefaultColor"); }
	internal static int GetDefaultFocusColor(CoreExecutorBridge* bridge) { return ReadInt("DefaultFocusColor"); }
	internal static int GetDefaultDisabledColor(CoreExecutorBridge* bridge) { return ReadInt("DefaultDisabledColor"); }
	internal static int GetTooltipTimeout(CoreExecutorBridge* bridge) { return ReadInt("TooltipTimeout"); }
	internal static int GetSignificantNumSize(CoreExecutorBridge* bridge) { return ReadInt("SignificantNumSize"); }
	internal static int GetDebugLevel(CoreExecutorBridge* bridge) { return ReadInt("DebugLevel"); }
	internal static int GetCodePage(CoreExecutorBridge* bridge) { return ReadInt("CodePage"); }
	internal static int GetSpecialKeyboardBuffering(CoreExecutorBridge* bridge) { return ReadInt("SpecialKeyboardBuffering"); }
	internal static int GetSpecialAcceleratorTiming(CoreExecutorBridge* bridge) { return ReadInt("SpecialAcceleratorTiming"); }
	internal static int GetSpecialEditOwnerDrawBorder(CoreExecutorBridge* bridge) { return ReadInt("SpecialEditOwnerDrawBorder"); }
	internal static string GetGuidString(CoreExecutorBridge* bridge) { return ReadString("GUID"); }
	internal static string GetPersistencyPath(CoreExecutorBridge* bridge) { return ReadString("ControlsPersistencyPath"); }
	internal static string GetExtraGengo(CoreExecutorBridge* bridge, int idx) { return ReadString("ExtraGengo." + idx); }
	internal static string GetHelpFile(CoreExecutorBridge* bridge) { return ReadString("HelpFile"); }
	internal static string GetDropUserFormats(CoreExecutorBridge* bridge, double contextId) { return ReadString("DropUserFormats"); }
	internal static bool CanReplaceDecimalSeparator(CoreExecutorBridge* bridge) { return ReadBool("CanReplaceDecimalSeparator"); }
	internal static bool GetSpecialEditLeftAlign(CoreExecutorBridge* bridge) { return ReadBool("SpecialEditLeftAlign"); }
	internal static bool GetSpecialMainDisplayReevaluateOnVisibilityChange(CoreExecutorBridge* bridge) { return ReadBool("SpecialMainDisplayReevaluateOnVisibilityChange"); }
	internal static bool GetSpecialAnsiBlobCheckNull(CoreExecutorBridge* bridge) { return ReadBool("SpecialAnsiBlobCheckNull"); }
	internal static bool GetSpecialTableReduceTitleHeight(CoreExecutorBridge* bridge) { return ReadBool("SpecialTableReduceTitleHeight"); }
	internal static bool GetSpecialDotNetAllowZeroDate(CoreExecutorBridge* bridge) { return ReadBool("SpecialDotNetAllowZeroDate"); }
	internal static bool GetSpecialReuseTableEditor(CoreExecutorBridge* bridge) { return ReadBool("SpecialReuseTableEditor"); }
	internal static bool GetImeAutoOff(CoreExecutorBridge* bridge) { return ReadBool("ImeAutoOff"); }
	internal static bool GetAccessTest(CoreExecutorBridge* bridge) { return ReadBool("AccessTest"); }
	internal static bool GetSpecialTextSizeFactoring(CoreExecutorBridge* bridge) { return ReadBool("SpecialTextSizeFactoring"); }
	internal static bool GetSpecialFlatEditOnClassicTheme(CoreExecutorBridge* bridge) { return ReadBool("SpecialFlatEditOnClassicTheme"); }
	internal static bool GetSpecialRadioSpacingV9Compatibility(CoreExecutorBridge* bridge) { return ReadBool("SpecialRadioSpacingV9Compatibility"); }
	internal static bool GetBackgroundMode(CoreExecutorBridge* bridge) { return ReadBool("BackgroundMode"); }
	internal static bool GetWindowsXPThemes(CoreExecutorBridge* bridge) { return ReadBool("WindowsXPThemes"); }
	internal static bool GetSpecialIgnoreButtonFormat(CoreExecutorBridge* bridge) { return ReadBool("SpecialIgnoreButtonFormat"); }
	internal static bool GetSpecialEngLogon(CoreExecutorBridge* bridge) { return ReadBool("SpecialEngLogon"); }
	internal static bool GetSpecialOldZorder(CoreExecutorBridge* bridge) { return ReadBool("SpecialOldZorder"); }
	internal static bool GetSpecialRestoreMaximizedForm(CoreExecutorBridge* bridge) { return ReadBool("SpecialRestoreMaximizedForm"); }
	internal static bool GetSpecialUseColorForRadio(CoreExecutorBridge* bridge) { return ReadBool("SpecialUseColorForRadio"); }
	internal static bool GetSpecialEditShiftRightAligned(CoreExecutorBridge* bridge) { return ReadBool("SpecialEditShiftRightAligned"); }
	internal static bool GetSpecialSwipeFlickeringRemoval(CoreExecutorBridge* bridge) { return ReadBool("SpecialSwipeFlickeringRemoval"); }
	internal static bool GetSpecialDisableMouseWheel(CoreExecutorBridge* bridge) { return ReadBool("SpecialDisableMouseWheel"); }
	internal static bool GetSpecialSwfControlNameProperty(CoreExecutorBridge* bridge) { return ReadBool("SpecialSwfControlNameProperty"); }
	internal static bool GetSpecialNumpadPlusChar(CoreExecutorBridge* bridge) { return ReadBool("SpecialNumpadPlusChar"); }
	internal static bool GetSpecialLogInternalExceptions(CoreExecutorBridge* bridge) { return ReadBool("SpecialLogInternalExceptions"); }
	internal static bool GetSpecialIgnoreBGinModify(CoreExecutorBridge* bridge) { return ReadBool("SpecialIgnoreBGinModify"); }
	internal static bool GetSpecialLegacyTrimRange(CoreExecutorBridge* bridge) { return ReadBool("SpecialLegacyTrimRange"); }
	internal static bool GetSpecialFirstRangeOnEmptyField(CoreExecutorBridge* bridge) { return ReadBool("SpecialFirstRangeOnEmptyField"); }
	internal static bool GetSpecialRenderEditAndTextAsControls(CoreExecutorBridge* bridge) { return ReadBool("SpecialRenderEditAndTextAsControls"); }
	internal static bool GetSpecialUseBGColorForDisabledEdit(CoreExecutorBridge* bridge) { return ReadBool("SpecialUseBGColorForDisabledEdit"); }
	internal static bool GetSpecialComboShowBorder(CoreExecutorBridge* bridge) { return ReadBool("SpecialComboShowBorder"); }

	/// <summary>
	/// Reads LocalMagicFlag.flg, and answers defval when it is absent.
	/// </summary>
	internal static int GetFlagOrDefault(CoreExecutorBridge* bridge, int flg, int defval)
	{
		return ReadString("LocalMagicFlag." + flg) == null ? defval : ReadInt("LocalMagicFlag." + flg);
	}

	internal static int GetDNControlKey(CoreExecutorBridge* bridge, double contextID, int ditIdx) { return ReadInt("DNControlKey." + ditIdx); }
	internal static int GetTriggeringTaskID(CoreExecutorBridge* bridge, double contextID, int taskID) { return ReadInt("TriggeringTaskID." + taskID); }
	internal static int GetDVControlPosition(CoreExecutorBridge* bridge, double contextID, int taskID) { return ReadInt("DVControlPosition." + taskID); }
	internal static bool IsBatchRunningInContext(CoreExecutorBridge* bridge, double contextID) { return ReadBool("IsBatchRunningInContext"); }
	internal static bool IsTaskInExitingEditMode(CoreExecutorBridge* bridge, double contextID, int taskID) { return ReadBool("IsTaskInExitingEditMode." + taskID); }
	internal static bool IsActionEnabled(CoreExecutorBridge* bridge, double contextID, int act) { return ReadBool("IsEnabled." + act); }
	internal static int InvokeUDP(CoreExecutorBridge* bridge, double contextId) { return ReadInt("InvokeUDP"); }
	internal static string GetMessageText(CoreExecutorBridge* bridge, int msgID) { return ReadString("MessageString." + msgID); }

	internal static string TranslateMlsText(CoreExecutorBridge* bridge, double contextID, string mlsString)
	{
		return ReadString("TranslateByMLS." + mlsString) ?? mlsString;
	}

	internal static string TranslateLogicalNameText(CoreExecutorBridge* bridge, double contextID, string logicalName)
	{
		return ReadString("TranslateLogicalName." + logicalName) ?? logicalName;
	}

	/// <summary>
	/// True when keyReleased is one of the comma-separated numbers of IsKeyAssociatedWithAction.act.
	/// </summary>
	internal static bool IsKeyAssociatedWithAction(CoreExecutorBridge* bridge, int actionCode, int keyReleased)
	{
		string keys = ReadString("IsKeyAssociatedWithAction." + actionCode) ?? "";
		return keys.Split(',').Any(k => k.Trim() == keyReleased.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Counts the ParentTaskID links above the task.
	/// </summary>
	internal static int GetTaskDepth(CoreExecutorBridge* bridge, double contextID, int taskID)
	{
		int depth = 0;
		for (string parent = ReadString("ParentTaskID." + taskID); parent != null; parent = ReadString("ParentTaskID." + parent))
			depth++;
		return depth;
	}

	/// <summary>
	/// Follows the ParentTaskID links generation times; 0 when the chain ends first.
	/// </summary>
	internal static int GetAncestorTaskID(CoreExecutorBridge* bridge, double contextID, int taskID, int generation)
	{
		for (int g = 0; g < generation; g++)
		{
			if (ReadString("ParentTaskID." + taskID) == null)
				return 0;
			taskID = ReadInt("ParentTaskID." + taskID);
		}
		return taskID;
	}
	#endregion

	#region events
	internal static void SendDitAction(CoreExecutorBridge* bridge, double contextID, int taskID, int ditIdx, int actionCode, int val, int row, int keyCode, bool onWideWindow, bool allowParking, char raisedBy, bool onMultiMark)
	{
		Post("AddAction", contextID, taskID, taskID, ditIdx, actionCode, val, row, keyCode, onWideWindow, allowParking, raisedBy, onMultiMark);
	}

	/// <summary>
	/// Counts the pending AddAction events of the context and task with that action and raisedBy.
	/// </summary>
	internal static uint GetActionCount(CoreExecutorBridge* bridge, double contextID, int taskID, int actToFind, char raisedBy)
	{
		return (uint)_events.Count(e => e.Name == "AddAction" && e.Context == contextID && e.Task == taskID && (int)e.Args[2] == actToFind && (char)e.Args[8] == raisedBy);
	}

	// Called by IsWaiting: true while the context has pending events.
	internal static bool IsContextActive(CoreExecutorBridge* bridge, double contextID)
	{
		return _events.Any(e => e.Context == contextID);
	}

	internal static void PostKeyboardEvent(CoreExecutorBridge* bridge, double contextID, int keyCode, int modifier, bool isActChar, ushort chr, string destContext, int im0, int im1, int im2, int im3, int im4, int im5, int im6, int im7)
	{
		Post("AddKeyboardEvent", contextID, 0, keyCode, modifier, isActChar, chr, destContext, im0, im1, im2, im3, im4, im5, im6, im7);
	}

	internal static void NotifyNodeTransition(CoreExecutorBridge* bridge, double contextID, int taskID, int actionCode, int currNode, int nextNode)
	{
		Post("AddTreeEvent", contextID, taskID, taskID, actionCode, currNode, nextNode);
	}

	internal static void PostColumnClickEvent(CoreExecutorBridge* bridge, double contextID, int taskID, int ditIdx, int dir, int colDitIdx, string colHeader)
	{
		Post("AddColumnClickEvent", contextID, taskID, taskID, ditIdx, dir, colDitIdx, colHeader);
	}

	internal static void PostBrowserTextChangeEvent(CoreExecutorBridge* bridge, int action, double contextID, int taskID, int ditIdx, string text)
	{
		Post("AddBrowserTextChangeEvent", contextID, taskID, action, taskID, ditIdx, text);
	}

	internal static void PostColumnFilterEvent(CoreExecutorBridge* bridge, double contextID, int taskID, int ditIdx, string columnHeader, int index, int x, int y, int width, int height)
	{
		Post("AddColumnFilterEvent", contextID, taskID, taskID, ditIdx, columnHeader, index, x, y, width, height);
	}

	internal static void ProcessTimerEvent(CoreExecutorBridge* bridge, double contextID, int timerHdl)
	{
		Post("ProcessTimerEvent", contextID, 0, timerHdl);
	}

	internal static void PostDotNetEvent(CoreExecutorBridge* bridge, double contextID, int taskID, int ditIdx, string eventName, int senderDNObjectsCollectionKey, IntPtr parametersDNObjectsCollectionKeysPtr, int parametersDNObjectsCollectionKeysLength)
	{
		Post("ProcessDotNetEvent", contextID, taskID, taskID, ditIdx, eventName, senderDNObjectsCollectionKey, parametersDNObjectsCollectionKeysPtr, parametersDNObjectsCollectionKeysLength);
	}

	// Called by CopyData: queues the copied data as an event.
	internal static void SetCopyData(CoreExecutorBridge* bridge, double contextId, IntPtr copyData)
	{
		Post("CopyData", contextId, 0, copyData);
	}

	// Called by RaiseContextSwitchEvents: queues the switch in the context that got the focus.
	internal static void SetFocusContexts(CoreExecutorBridge* bridge, double gotFocusCtxID, double lostFocusCtxID)
	{
		Post("RaiseContextSwitchEvents", gotFocusCtxID, 0, lostFocusCtxID);
	}

	internal static void HandleInternalEventMenuCommand(CoreExecutorBridge* bridge, double contextID, int actionCode, IntPtr paramList, int paramListCnt, string destContext)
	{
		Post("HandleInternalEventMenuSelection", contextID, 0, actionCode, paramList, paramListCnt, destContext);
	}

	internal static void HandleUserEventMenuCommand(CoreExecutorBridge* bridge, double contextID, int userEvtIdx, int userEvtCompIndex, int menuCtlIdx, IntPtr paramList, int paramListCnt, string destContext)
	{
		Post("HandleUserEventMenuSelection", contextID, 0, userEvtIdx, userEvtCompIndex, menuCtlIdx, paramList, paramListCnt, destContext);
	}

	internal static void HandleOSCommandMenuCommand(CoreExecutorBridge* bridge, double contextID, string osCommand, bool wait, int show, bool callFromAccKey)
	{
		Post("HandleOSCommandMenuSelection", contextID, 0, osCommand, wait, show, callFromAccKey);
	}

	// Called by HandleProgramMenuSelection: queues the program menu command.
	internal static void ExecuteMenuCommand(CoreExecutorBridge* bridge, double contextID, int prgIdx, int compIdx, int menuCtlIdx, IntPtr prgArgs, int prgArgsCnt, int retCtxIdVee, int srcContext, bool callFromAccKey)
	{
		Post("HandleProgramMenuSelection", contextID, 0, prgIdx, compIdx, menuCtlIdx, prgArgs, prgArgsCnt, retCtxIdVee, srcContext, callFromAccKey);
	}

	// Called by HandleHelpInvokedOnMenu: queues the help request.
	internal static void ShowHelpIndex(CoreExecutorBridge* bridge, double contextID, int taskID, int helpIndex)
	{
		Post("HandleHelpInvokedOnMenu", contextID, taskID, taskID, helpIndex);
	}
	#endregion

	#region task fields and state
	internal static void UpdateFieldValue(CoreExecutorBridge* bridge, double contextID, int taskID, int fldIdx, string value, bool isNull)
	{
		if (isNull)
			_settings.Remove("FieldValue." + taskID + "." + fldIdx);
		else
			_settings["FieldValue." + taskID + "." + fldIdx] = value;
	}

	internal static bool IsFieldNull(CoreExecutorBridge* bridge, double contextID, int taskID, int fldIdx)
	{
		return ReadString("FieldValue." + taskID + "." + fldIdx) == null;
	}

	internal static void GetFieldValuePtr(CoreExecutorBridge* bridge, double contextID, int taskID, int fldIdx, ref IntPtr value, ref bool isNull)
	{
		string field = ReadString("FieldValue." + taskID + "." + fldIdx);
		isNull = field == null;
		value = Marshal.StringToHGlobalUni(field);
	}

	/// <summary>
	/// The values of task parent's fields for the comma-separated indexes, comma-joined, an empty
	/// item for a null field.
	/// </summary>
	internal static string GetDataViewText(CoreExecutorBridge* bridge, double contextID, int parent, string taskVarList)
	{
		return string.Join(",", taskVarList.Split(',').Select(f => ReadString("FieldValue." + parent + "." + f.Trim()) ?? ""));
	}

	internal static void SetModal(CoreExecutorBridge* bridge, double contextID, int taskID, bool on)
	{
		_settings["Modal." + taskID] = on ? "Y" : "N";
	}

	internal static void SetTabOrderPairs(CoreExecutorBridge* bridge, double contextID, int taskID, IntPtr isnList, IntPtr tabIndexList, int tabOrderListCount)
	{
		_settings["TabOrder." + taskID] = string.Join(",", ReadInts(isnList, tabOrderListCount).Zip(ReadInts(tabIndexList, tabOrderListCount), (isn, tab) => isn + ":" + tab));
	}

	internal static void SetTabOrderList(CoreExecutorBridge* bridge, double contextID, int taskID, IntPtr tabOrderList, int tabOrderListCount)
	{
		_settings["TabOrder." + taskID] = string.Join(",", ReadInts(tabOrderList, tabOrderListCount));
	}

	internal static void UpdateHiddenControlsList(CoreExecutorBridge* bridge, double contextID, int taskID, IntPtr isnList, int isnListCount)
	{
		_settings["HiddenControls." + taskID] = string.Join(",", ReadInts(isnList, isnListCount));
	}

	// Called by SubformRefresh: sets SubformHidden.task.dit.
	internal static void SetControlHidden(CoreExecutorBridge* bridge, double contextID, int taskID, int ditIdx, bool isHidden)
	{
		_settings["SubformHidden." + taskID + "." + ditIdx] = isHidden ? "Y" : "N";
	}

	/// <summary>
	/// The task's FieldValue, Modal, TabOrder, HiddenControls and SubformHidden settings as
	/// Name=Value lines ordered by name.
	/// </summary>
	internal static string GetTaskText(CoreExecutorBridge* bridge, double contextID, int taskID)
	{
		return string.Join("\n", _settings
			.Where(s => s.Key.Split('.').Length > 1 && s.Key.Split('.')[1] == taskID.ToString(CultureInfo.InvariantCulture) && _taskState.Contains(s.Key.Split('.')[0], StringComparer.OrdinalIgnoreCase))
			.OrderBy(s => s.Key, StringComparer.OrdinalIgnoreCase)
			.Select(s => s.Key + "=" + s.Value));
	}
	#endregion

	#region expressions and native results
	/// <summary>
	/// A new record laid out as ManagedExpVal that holds a native copy of the setting
	/// EvaluateExpression.task.expId; isNull is 1 when the setting is absent.
	/// </summary>
	internal static IntPtr EvaluateExpressionResult(CoreExecutorBridge* bridge, double contextID, int taskID, int expId, char resType, bool contentTypeUnicode, char resCellType)
	{
		string value = ReadString("EvaluateExpression." + taskID + "." + expId);
		ManagedExpVal expVal = new ManagedExpVal();
		expVal.attr = (sbyte)resType;
		expVal.isNull = (byte)(value == null ? 1 : 0);
		if (value != null)
		{
			expVal.data = contentTypeUnicode ? Marshal.StringToHGlobalUni(value) : Marshal.StringToHGlobalAnsi(value);
			expVal.len = value.Length;
		}
		IntPtr result = Marshal.AllocHGlobal(Marshal.SizeOf<ManagedExpVal>());
		Marshal.StructureToPtr(expVal, result, false);
		return result;
	}

	internal static IntPtr AllocateExpressionResult(CoreExecutorBridge* bridge, double contextID, char attr, int sizeInBytes)
	{
		return Marshal.AllocHGlobal(sizeInBytes);
	}

	internal static IntPtr GetItemValue(CoreExecutorBridge* bridge, double contextID, int itmIdx)
	{
		return Marshal.StringToHGlobalUni(ReadString("ItemVal." + itmIdx));
	}

	internal static void GetControlEventsDetails(CoreExecutorBridge* bridge, double contextID, int ditIdx, ref IntPtr dnObjectsCollectionKeyPtr, ref IntPtr allTasksDNEventsNamesPtr)
	{
		dnObjectsCollectionKeyPtr = NewInt(ReadInt("DNControlKey." + ditIdx));
		allTasksDNEventsNamesPtr = Marshal.StringToHGlobalUni(ReadString("DNControlEventsDetails." + ditIdx));
	}

	/// <summary>
	/// strRef gets a native copy of s; intRef a native int holding i plus the ints and the i and j of
	/// each BridgeTestInnerClass_M.
	/// </summary>
	internal static void SampleMarshalling(CoreExecutorBridge* bridge, string s, int i, double d, bool b, void* structsArray, int structsArrayLength, ref IntPtr strRef, ref IntPtr intRef, IntPtr intsArray, int intsArrayLength)
	{
		BridgeTestInnerClass_M* structs = (BridgeTestInnerClass_M*)structsArray;
		int sum = i + ReadInts(intsArray, intsArrayLength).Sum();
		for (int k = 0; k < structsArrayLength; k++)
			sum += structs[k].i + structs[k].j;
		strRef = Marshal.StringToHGlobalUni(s);
		intRef = NewInt(sum);
		Log("ManagedToUnmanagedSampleMethod", d, b);
	}
	#endregion

	#region log
	internal static void WriteLogMessage(CoreExecutorBridge* bridge, double contextID, string msg, MESSAGE_TYPE type)
	{
		Log(type.ToString(), contextID, msg);
	}

	internal static void EnableCutCopy(CoreExecutorBridge* bridge, double contextID, bool enable) { Log("EnableCutCopy", contextID, enable); }
	internal static void EnablePaste(CoreExecutorBridge* bridge, double contextID, bool enable) { Log("EnablePaste", contextID, enable); }
	internal static void ResetDNFieldNullVal(CoreExecutorBridge* bridge, double contextID, int ditIdx) { Log("ResetDNFieldNullVal", contextID, ditIdx); }
	internal static void PrintPreviewSetCursor(CoreExecutorBridge* bridge, IntPtr printPreviewData) { Log("PrintPreviewSetCursor", printPreviewData); }
	internal static void StartPrintPreview(CoreExecutorBridge* bridge, double contextId, IntPtr ioPtr, int copies, bool enablePDlg, IntPtr hWnd) { Log("PrintPreviewStart", contextId, ioPtr, copies, enablePDlg, hWnd); }
	internal static void PrintPreviewUpdate(CoreExecutorBridge* bridge, IntPtr prnPrevData) { Log("PrintPreviewUpdate", prnPrevData); }
	// Called by PrintPreviewClose.
	internal static void DisposePrintPreviewData(CoreExecutorBridge* bridge, IntPtr printPreviewDataPtr) { Log("PrintPreviewClose", printPreviewDataPtr); }
	internal static void CreateRichWindow(CoreExecutorBridge* bridge, double contextId, IntPtr ctrlPtr, IntPtr prmPtr, uint style, uint dwExStyle) { Log("CreateRichWindow", contextId, ctrlPtr, prmPtr, style, dwExStyle); }
	internal static void DestroyGuiWindow(CoreExecutorBridge* bridge, IntPtr hWndPtr) { Log("DestroyGuiWindow", hWndPtr); }

	internal static int ShowPrintDialog(CoreExecutorBridge* bridge, IntPtr gpd)
	{
		Log("ShowPrintDialog", gpd);
		return ReadInt("ShowPrintDialog");
	}

	/// <summary>
	/// Returns a new handle: 1, 2, 3… in the order of the session's calls.
	/// </summary>
	internal static IntPtr CreateGuiWindowHandle(CoreExecutorBridge* bridge, uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lParam)
	{
		Log("CreateGuiWindow", exStyle, className, windowName, style, x, y, width, height, hwndParent, hMenu, hInstance, lParam);
		return (IntPtr)(++_lastWindow);
	}
	#endregion
}
