/*
 * Declares, as an abstract class whose members are all abstract, everything the UI calls on the
 * engine. The first region covers session start, sign-in and read-only settings and flags. The
 * second covers per-context work such as queuing events, reading and writing task fields, logging
 * and releasing native buffers. Because it is a class rather than an interface, it must be the
 * implementer's single base class. Most ICoreExecutor members take a double context ID as their
 * first argument, and native lists are passed as an IntPtr with a separate element count.
 */
using System;

/// <summary>
/// What the UI calls to reach the engine. CoreExecutorGateway implements every member by forwarding
/// it to the native bridge.
/// </summary>
public abstract class ICoreExecutorGateway
{
	#region ICoreExecutorGateway Members
	/// <summary>
	/// Returns false when the session cannot start; the example checks this first and makes no
	/// other gateway call when it fails.
	/// </summary>
	public abstract bool InitializeCore(string cmdParam);
	public abstract void TerminateCore();
	/// <summary>
	/// The example calls this between two GetActionCount reads for an action it queued with
	/// AddAction, to compare the pending count before and after.
	/// </summary>
	public abstract void EventsLoop();
	public abstract bool Authenticate(string userId, string password);
	public abstract System.Char GetDateMode(int compIdx);
	public abstract int GetCentury(int compIdx);
	public abstract System.Char GetDate();
	public abstract System.Char GetTime();
	public abstract System.Char GetDecimal();
	public abstract bool CanReplaceDecimalSeparator();
	public abstract System.Char GetThousands();
	public abstract int GetDefaultColor();
	public abstract int GetDefaultFocusColor();
	public abstract int GetDefaultDisabledColor();
	public abstract int GetTooltipTimeout();
	public abstract bool GetSpecialEditLeftAlign();
	public abstract System.String GetGUID();
	public abstract System.String GetControlsPersistencyPath();
	public abstract bool GetImeAutoOff();
	public abstract int GetLocalMagicFlag(int flg, int defval);
	public abstract string GetExtraGengo(int idx);
	public abstract int GetSignificantNumSize();
	public abstract int GetDebugLevel();
	public abstract int GetCodePage();
	public abstract System.Char GetLanguage();
	public abstract bool GetAccessTest();
	public abstract bool GetSpecialTextSizeFactoring();
	public abstract bool GetSpecialFlatEditOnClassicTheme();
	public abstract bool GetSpecialRadioSpacingV9Compatibility();
	public abstract bool GetWindowsXPThemes();
	public abstract bool GetBackgroundMode();
	/// <summary>
	/// This is the only member of this region that takes a context ID.
	/// </summary>
	public abstract System.String GetDropUserFormats(double contextId);
	public abstract System.String GetHelpFile();
	public abstract bool GetSpecialEngLogon();
	public abstract bool GetSpecialIgnoreButtonFormat();
	public abstract bool GetSpecialSwfControlNameProperty();
	public abstract bool GetSpecialOldZorder();
	public abstract bool GetSpecialRestoreMaximizedForm();
	public abstract bool GetSpecialUseColorForRadio();
	public abstract bool GetSpecialEditShiftRightAligned();
	public abstract bool GetSpecialSwipeFlickeringRemoval();
	public abstract bool GetSpecialNumpadPlusChar();
	public abstract bool GetSpecialLogInternalExceptions();
	public abstract bool GetSpecialDisableMouseWheel();
	public abstract bool GetSpecialIgnoreBGinModify();
	public abstract bool GetSpecialLegacyTrimRange();
	public abstract bool GetSpecialFirstRangeOnEmptyField();
	public abstract bool GetSpecialRenderEditAndTextAsControls();
	public abstract bool GetSpecialUseBGColorForDisabledEdit();
	public abstract bool GetSpecialMainDisplayReevaluateOnVisibilityChange();
	public abstract bool GetSpecialAnsiBlobCheckNull();
	public abstract bool GetSpecialTableReduceTitleHeight();
	public abstract bool GetSpecialComboShowBorder();
	public abstract bool GetSpecialDotNetAllowZeroDate();
	public abstract bool GetSpecialReuseTableEditor();
	#endregion
	#region ICoreExecutor Members
	public abstract void Stop(double ctxId);
	public abstract IntPtr EvaluateExpression(double contextID, int taskID, int expId, char resType, bool contentTypeUnicode, char resCellType);
	public abstract IntPtr MemAllocForExpResult(double contextID, char attr, int sizeInBytes);
	/// <summary>
	/// Both pointers are passed by ref, so the caller must assign them before the call (the example
	/// pattern is IntPtr.Zero) and reads the filled values afterward.
	/// </summary>
	public abstract void GetDNControlEventsDetails(double contextID, int ditIdx, ref System.IntPtr dnObjectsCollectionKeyPtr, ref System.IntPtr allTasksDNEventsNamesPtr);
	public abstract int GetDNControlKey(double contextID, int ditIdx);
	public abstract void ResetDNFieldNullVal(double contextID, int ditIdx);
	public abstract IntPtr GetItemVal(double contextID, int itmIdx);
	public abstract System.Int32 GetAncestorTaskID(double contextID, int taskID, int generation);
	public abstract System.Int32 GetTaskDepth(double contextID, int taskID);
	public abstract string GetDataViewContent(double contextID, int parent, string taskVarList);
	public abstract System.Int32 GetTriggeringTaskID(double contextID, int taskID);
	public abstract bool IsBatchRunningInContext(double contextID);
	public abstract string SerializeTask(double contextID, int taskID);
	public abstract bool IsTaskInExitingEditMode(double contextID, int taskID);
	/// <summary>
	/// One count, tabOrderListCount, covers both isnList and tabIndexList, so the two native lists
	/// are expected to hold the same number of entries.
	/// </summary>
	public abstract void UpdateTabOrderFromRuntimDesigner(double contextID, int taskID, IntPtr isnList, IntPtr tabIndexList, int tabOrderListCount);
	public abstract void UpdateHiddenControlsList(double contextID, int taskID, IntPtr isnList, int isnListCount);
	public abstract void WriteErrorToLog(double contextID, string msg);
	public abstract void WriteWarningToLog(double contextID, string msg);
	public abstract void WriteDebugToLog(double contextID, string msg);
	/// <summary>
	/// The example queries with the same task, action code 42 and raisedBy 'U' that it passed to
	/// AddAction, so the two calls are meant to agree on these three values.
	/// </summary>
	public abstract UInt32 GetActionCount(double contextID, int taskID, int actToFind, char raisedBy);
	public abstract void AddAction(double contextID, int taskID, int ditIdx, int actionCode, int val, int row, int keyCode, bool onWideWindow, bool allowParking, char raisedBy, bool onMultiMark);
	public abstract void ApplyTabOrderAfterTableReorder(double contextID, int taskID, IntPtr tabOrderList, int tabOrderListCount);
	public abstract void HandleInternalEventMenuSelection(double contextID, int actionCode, IntPtr paramList, int paramListCnt, string destContext);
	public abstract void HandleUserEventMenuSelection(double contextID, int userEvtIdx, int userEvtCompIndex, int menuCtlIdx, IntPtr paramList, int paramListCnt, string destContext);
	public abstract bool IsWaiting(double contextID);
	public abstract int GetSpecialKeyboardBuffering();
	public abstract int GetSpecialAcceleratorTiming();
	public abstract int GetSpecialEditOwnerDrawBorder();
	/// <summary>
	/// The eight im values are passed as separate ints rather than as a native list with a count.
	/// </summary>
	public abstract void AddKeyboardEvent(double contextID, int keyCode, int modifier, bool isActChar, ushort chr, string destContext, int im0, int im1, int im2, int im3, int im4, int im5, int im6, int im7);
	public abstract void AddTreeEvent(double contextID, int taskID, int actionCode, int currNode, int nextNode);
	public abstract void AddColumnClickEvent(double contextID, int taskID, int ditIdx, int dir, int colDitIdx, string colHeader);
	/// <summary>
	/// This takes action ahead of contextID; every other member that has a context takes it as its
	/// first argument.
	/// </summary>
	public abstract void AddBrowserTextChangeEvent(int action, double contextID, int taskID, int ditIdx, string text);
	public abstract void AddColumnFilterEvent(double contextID, int taskID, int ditIdx, string columnHeader, int index, int x, int y, int width, int height);
	public abstract void HandleOSCommandMenuSelection(double contextID, string osCommand, bool wait, int show, bool callFromAccKey);
	public abstract void HandleProgramMenuSelection(double contextID, int prgIdx, int compIdx, int menuCtlIdx, IntPtr prgArgs, int prgArgsCnt, int retCtxIdVee, int srcContext, bool callFromAccKey);
	public abstract void HandleHelpInvokedOnMenu(double contextID, int taskID, int helpIndex);
	public abstract bool IsEnabled(double contextID, int act);
	public abstract void EnableCutCopy(double contextID, bool enable);
	public abstract void EnablePaste(double contextID, bool enable);
	public abstract void ProcessTimerEvent(double contextID, int timerHdl);
	public abstract void ProcessDotNetEvent(double contextID, int taskID, int ditIdx, String eventName, int senderDNObjectsCollectionKey, IntPtr parametersDNObjectsCollectionKeysPtr, int parametersDNObjectsCollectionKeysLength);
	public abstract void SetModal(double contextID, int taskID, bool on);
	public abstract bool IsKeyAssociatedWithAction(int actionCode, int keyReleased);
	public abstract String GetMessageString(int msgID);
	public abstract String TranslateByMLS(double contextID, String mlsString);
	public abstract String TranslateLogicalName(double contextID, String logicalName);
	/// <summary>
	/// Both outputs come back by ref. The example starts with IntPtr.Zero and true, reads value
	/// with Marshal.PtrToStringUni only when isNull is false, and then passes value to
	/// DeAllocateUnmanagedMemoryForString.
	/// </summary>
	public abstract void GetFieldValue(double contextID, int taskID, int fldIdx, ref IntPtr value, ref bool isNull);
	public abstract Int32 GetDVControlPosition(double contextID, int taskID);
	public abstract bool IsFieldNull(double contextID, int taskID, int fldIdx);
	/// <summary>
	/// Nullness travels in its own flag beside value, so null is signalled by isNull rather than by
	/// the string alone.
	/// </summary>
	public abstract void UpdateFieldValueAndStartRecompute(double contextID, int taskID, int fldIdx, string value, bool isNull);
	public abstract void SubformRefresh(double contextID, int taskID, int ditIdx, bool isHidden);
	/// <summary>
	/// strRef and intRef are by-ref outputs that point to native memory;
	/// DeAllocateUnmanagedMemoryForString and DeAllocateUnmanagedMemoryForInt take pointers of
	/// those two kinds back.
	/// </summary>
	public abstract void ManagedToUnmanagedSampleMethod(String s, int i, double d, bool b, System.IntPtr structsArray, int structsArrayLength, ref IntPtr strRef, ref IntPtr intRef, System.IntPtr intsArray, int intsArrayLength);
	/// <summary>
	/// This is the release call the example uses for the string buffer filled by GetFieldValue,
	/// once its text has been copied out.
	/// </summary>
	public abstract void DeAllocateUnmanagedMemoryForString(System.IntPtr ptr);
	public abstract void DeAllocateUnmanagedMemoryForInt(System.IntPtr iPtr);
	#endregion
}
