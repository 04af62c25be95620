/*
 * Gives managed code a single object through which it reaches a native engine by way of one native
 * bridge object. The constructor allocates the bridge, and Dispose frees it. Every other member
 * except the two memory-release methods passes the bridge pointer as its first argument to a
 * NativeBridge function and returns that function's result unchanged. The members cover session
 * start and end, authentication, a long run of setting getters, and context-scoped operations
 * keyed by a double context ID: events, menus, fields, logging, printing and windows.
 */
using System;

public class CoreExecutorGateway : ICoreExecutorGateway, IDisposable
{
	#region private members
	/// <summary>
	/// The class's only state. Every forwarding method hands this pointer to native code, so it has
	/// to stay valid from construction until Dispose releases it.
	/// </summary>
	unsafe private CoreExecutorBridge* _bridge;

	unsafe private void ReleaseBridge()
	{
		// Frees the object with the same 8-byte size the constructor passed to @new, so those two
		// literals must be changed together.
		NativeBridge.delete(_bridge, 8ul);
		// Clearing the field means that any forwarding call made after release passes a null
		// pointer instead of the address of freed memory.
		_bridge = null;
	}
	#endregion

	#region construction
	/// <summary>
	/// Allocates the 8-byte native bridge object that ReleaseBridge frees.
	/// </summary>
	unsafe public CoreExecutorGateway()
	{
		// The constructor only allocates. Starting a session is a separate step through
		// InitializeCore, so creating a gateway does not by itself talk to the engine.
		_bridge = (CoreExecutorBridge*)NativeBridge.@new(8ul);
	}
	#endregion

	#region ICoreExecutorGateway Members
	/// <summary>
	/// cmdParam is passed through as given, and the bool result is the native InitializeSession
	/// return value with nothing added on the managed side.
	/// </summary>
	unsafe override public bool InitializeCore(string cmdParam)
	{
		return NativeBridge.InitializeSession(_bridge, cmdParam);
	}
	/// <summary>
	/// Ending the session leaves the bridge allocated. Its memory is freed only through Dispose, so
	/// a gateway can still be disposed after TerminateCore.
	/// </summary>
	unsafe override public void TerminateCore()
	{
		NativeBridge.CoreEndSession(this._bridge);
	}
	/// <summary>
	/// The managed side adds no work or state around the native loop, so this method returns only
	/// when NativeBridge.EventsLoop returns.
	/// </summary>
	unsafe override public void EventsLoop()
	{	
		NativeBridge.EventsLoop(this._bridge);
	}
	/// <summary>
	/// The user ID and password go to native code as plain strings, and only its bool answer is
	/// returned.
	/// </summary>
	unsafe override public bool Authenticate(string userId, string password)
	{
		return NativeBridge.AuthenticateUser(_bridge, userId, password);
	}
	/// <summary>
	/// GetDateMode and GetCentury take a component index, forwarded unchanged, while the other
	/// setting getters below take no argument.
	/// </summary>
	unsafe override public System.Char GetDateMode(int compIdx)
	{
		return NativeBridge.GetDateMode(_bridge, compIdx);
	}
	unsafe override public int GetCentury(int compIdx)
	{
		return NativeBridge.GetCentury(_bridge, compIdx);
	}
	/// <summary>
	/// None of the setting getters cache anything, so each call goes into native code and sees the
	/// value it holds at that moment.
	/// </summary>
	unsafe override public System.Char GetDate()
	{
		return NativeBridge.GetDate(_bridge);
	}
	unsafe override public System.Char GetTime()
	{
		return NativeBridge.GetTime(_bridge);
	}
	unsafe override public System.Char GetDecimal()
	{
		return NativeBridge.GetDecimal(_bridge);
	}
	unsafe override public bool CanReplaceDecimalSeparator()
	{
		return NativeBridge.CanReplaceDecimalSeparator(_bridge);
	}
	unsafe override public System.Char GetThousands()
	{
		return NativeBridge.GetThousands(_bridge);
	}
	unsafe override public int GetDefaultColor()
	{
		return NativeBridge.GetDefaultColor(_bridge);
	}
	unsafe override public int GetDefaultFocusColor()
	{
		return NativeBridge.GetDefaultFocusColor(_bridge);
	}
	unsafe override public int GetDefaultDisabledColor()
	{
		return NativeBridge.GetDefaultDisabledColor(_bridge);
	}
	unsafe override public int GetTooltipTimeout()
	{
		return NativeBridge.GetTooltipTimeout(_bridge);
	}
	unsafe override public bool GetSpecialEditLeftAlign()
	{
		return NativeBridge.GetSpecialEditLeftAlign(_bridge);
	}
	unsafe override public System.String GetGUID()
	{
		return NativeBridge.GetGuidString(_bridge);
	}
	unsafe override public System.String GetControlsPersistencyPath()
	{
		return NativeBridge.GetPersistencyPath(_bridge);
	}
	unsafe override public bool GetImeAutoOff()
	{
		return NativeBridge.GetImeAutoOff(_bridge);
	}
	/// <summary>
	/// Both the flag number and the fallback value are forwarded unchanged, so the choice between a
	/// stored value and defval is made entirely in native code.
	/// </summary>
	unsafe override public int GetLocalMagicFlag(int flg, int defval)
	{
		return NativeBridge.GetFlagOrDefault(_bridge, flg, defval);
	}
	unsafe override public string GetExtraGengo(int idx)
	{
		return NativeBridge.GetExtraGengo(_bridge, idx);
	}
	unsafe override public int GetSignificantNumSize()
	{
		return NativeBridge.GetSignificantNumSize(_bridge);
	}
	unsafe override public int GetDebugLevel()
	{
		return NativeBridge.GetDebugLevel(_bridge);
	}
	unsafe override public int GetCodePage()
	{
		return NativeBridge.GetCodePage(_bridge);
	}
	unsafe override public System.Char GetLanguage()
	{
		return NativeBridge.GetLanguage(_bridge);
	}
	unsafe override public bool GetAccessTest()
	{
		return NativeBridge.GetAccessTest(_bridge);
	}
	unsafe override public bool GetSpecialTextSizeFactoring()
	{
		return NativeBridge.GetSpecialTextSizeFactoring(_bridge);
	}
	unsafe override public bool GetSpecialFlatEditOnClassicTheme()
	{
		return NativeBridge.GetSpecialFlatEditOnClassicTheme(_bridge);
	}
	unsafe override public bool GetSpecialRadioSpacingV9Compatibility()
	{
		return NativeBridge.GetSpecialRadioSpacingV9Compatibility(_bridge);
	}
	unsafe override public bool GetWindowsXPThemes()
	{
		return NativeBridge.GetWindowsXPThemes(_bridge);
	}
	unsafe override public bool GetBackgroundMode()
	{
		return NativeBridge.GetBackgroundMode(_bridge);
	}

	/// <summary>
	/// The context ID here is a double, like the context IDs taken by the context-scoped methods
	/// further down.
	/// </summary>
	unsafe override public System.String GetDropUserFormats(double contextId)
	{
		return NativeBridge.GetDropUserFormats(_bridge, contextId);
	}
	unsafe override public System.String GetHelpFile()
	{
		return NativeBridge.GetHelpFile(_bridge);
	}
	unsafe override public bool GetSpecialEngLogon()
	{
		return NativeBridge.GetSpecialEngLogon(_bridge);
	}
	
	/// <summary>
	/// Each GetSpecial... flag below returns the bool from the native getter of the same name.
	/// Adding a flag means adding a matching NativeBridge function.
	/// </summary>
	unsafe override public bool GetSpecialIgnoreButtonFormat()
	{		
		return NativeBridge.GetSpecialIgnoreButtonFormat(_bridge);
	}
	unsafe override public bool GetSpecialSwfControlNameProperty()
	{		
		return NativeBridge.GetSpecialSwfControlNameProperty(_bridge);
	}
	unsafe override public bool GetSpecialOldZorder()
	{		
		return NativeBridge.GetSpecialOldZorder(_bridge);
	}
	unsafe override public bool GetSpecialRestoreMaximizedForm()
	{		
		return NativeBridge.GetSpecialRestoreMaximizedForm(_bridge);
	}
	unsafe override public bool GetSpecialUseColorForRadio()
	{		
		return NativeBridge.GetSpecialUseColorForRadio(_bridge);
	}
	unsafe override public bool GetSpecialEditShiftRightAligned()
	{		
		return NativeBridge.GetSpecialEditShiftRightAligned(_bridge);
	}
	unsafe override public bool GetSpecialSwipeFlickeringRemoval()
	{		
		return NativeBridge.GetSpecialSwipeFlickeringRemoval(_bridge);
	}
	unsafe override public bool GetSpecialNumpadPlusChar()
	{		
		return NativeBridge.GetSpecialNumpadPlusChar(_bridge);
	}
	unsafe override public bool GetSpecialLogInternalExceptions()
	{		
		return NativeBridge.GetSpecialLogInternalExceptions(_bridge);
	}
	unsafe override public bool GetSpecialDisableMouseWheel()
	{		
		return NativeBridge.GetSpecialDisableMouseWheel(_bridge);
	}
	unsafe override public bool GetSpecialIgnoreBGinModify()
	{		
		return NativeBridge.GetSpecialIgnoreBGinModify(_bridge);
	}
	unsafe override public bool GetSpecialLegacyTrimRange()
	{		
		return NativeBridge.GetSpecialLegacyTrimRange(_bridge);
	}
	unsafe override public bool GetSpecialFirstRangeOnEmptyField()
	{		
		return NativeBridge.GetSpecialFirstRangeOnEmptyField(_bridge);
	}
	unsafe override public bool GetSpecialRenderEditAndTextAsControls()
	{		
		return NativeBridge.GetSpecialRenderEditAndTextAsControls(_bridge);
	}
	unsafe override public bool GetSpecialUseBGColorForDisabledEdit()
	{		
		return NativeBridge.GetSpecialUseBGColorForDisabledEdit(_bridge);
	}	
	unsafe override public bool GetSpecialMainDisplayReevaluateOnVisibilityChange()
	{		
		return NativeBridge.GetSpecialMainDisplayReevaluateOnVisibilityChange(_bridge);
	}
	unsafe override public bool GetSpecialAnsiBlobCheckNull()
	{		
		return NativeBridge.GetSpecialAnsiBlobCheckNull(_bridge);
	}
	unsafe override public bool GetSpecialTableReduceTitleHeight()
	{		
		return NativeBridge.GetSpecialTableReduceTitleHeight(_bridge);
	}
	unsafe override public bool GetSpecialComboShowBorder()
	{		
		return NativeBridge.GetSpecialComboShowBorder(_bridge);
	}
	unsafe override public bool GetSpecialDotNetAllowZeroDate()
	{		
		return NativeBridge.GetSpecialDotNetAllowZeroDate(_bridge);
	}
	unsafe override public bool GetSpecialReuseTableEditor()
	{
		return NativeBridge.GetSpecialReuseTableEditor(_bridge);
	}
	#endregion
	#region ICoreExecutor Members

	/// <summary>
	/// From here on, most methods take a double context ID as their first argument and forward it
	/// unchanged to pick which engine context the call acts on.
	/// </summary>
	unsafe override public void Stop(double ctxId)
	{
		NativeBridge.Stop(_bridge, ctxId);
	}

	/// <summary>
	/// Returns the raw native pointer. The gateway does not copy, track or free the memory it
	/// refers to.
	/// </summary>
	unsafe override public IntPtr EvaluateExpression(double contextID, int taskID, int expId, char resType, bool contentTypeUnicode, char resCellType)
	{
		return NativeBridge.EvaluateExpressionResult(_bridge, contextID, taskID, expId, resType, contentTypeUnicode, resCellType);
	}

	/// <summary>
	/// sizeInBytes and attr are forwarded with no range check, so a zero or negative size reaches
	/// native code as given.
	/// </summary>
	unsafe override public IntPtr	MemAllocForExpResult(double contextID, char attr, int sizeInBytes)
	{
		return NativeBridge.AllocateExpressionResult(_bridge, contextID, attr, sizeInBytes);		
	}

	/// <summary>
	/// Both pointers are passed by ref for native code to fill in. The caller reads them only after
	/// the call returns.
	/// </summary>
	unsafe override public void GetDNControlEventsDetails(double contextID, int ditIdx, ref System.IntPtr dnObjectsCollectionKeyPtr, ref System.IntPtr allTasksDNEventsNamesPtr)
	{
		NativeBridge.GetControlEventsDetails(_bridge, contextID, ditIdx, ref dnObjectsCollectionKeyPtr, ref allTasksDNEventsNamesPtr);
	}

	unsafe override public int GetDNControlKey(double contextID, int ditIdx)
	{
		return NativeBridge.GetDNControlKey(_bridge, contextID, ditIdx);
	}

	unsafe override public void ResetDNFieldNullVal(double contextID, int ditIdx)
	{
		NativeBridge.ResetDNFieldNullVal(_bridge, contextID, ditIdx);
	}

	/// <summary>
	/// Like EvaluateExpression, this hands back a raw pointer without any managed wrapping.
	/// </summary>
	unsafe override public IntPtr GetItemVal(double contextID, int itmIdx)
	{
		return NativeBridge.GetItemValue(_bridge, contextID, itmIdx);
	}

	unsafe override public System.Int32 GetAncestorTaskID(double contextID, int taskID, int generation)
	{
		return NativeBridge.GetAncestorTaskID(_bridge, contextID, taskID, generation);
	}

	unsafe override public System.Int32 GetTaskDepth(double contextID, int taskID)
	{
		return NativeBridge.GetTaskDepth(_bridge, contextID, taskID);
	}
	
	/// <summary>
	/// parent and taskVarList are forwarded as given, and the resulting text comes back from
	/// GetDataViewText.
	/// </summary>
	unsafe override public string GetDataViewContent(double contextID, int parent, string taskVarList)
	{
		return NativeBridge.GetDataViewText(_bridge, contextID, parent, taskVarList);
	}
	
	unsafe override public System.Int32 GetTriggeringTaskID(double contextID, int taskID)
	{
		return NativeBridge.GetTriggeringTaskID(_bridge, contextID, taskID);
	}

	unsafe override public bool IsBatchRunningInContext(double contextID)
	{
		return NativeBridge.IsBatchRunningInContext(_bridge, contextID);
	}

	/// <summary>
	/// The text returned is whatever the native GetTaskText produces for this task in this context.
	/// </summary>
	unsafe override public string SerializeTask(double contextID, int taskID)
	{
		return NativeBridge.GetTaskText(_bridge, contextID, taskID);
	}


	unsafe override public bool IsTaskInExitingEditMode(double contextID, int taskID)
	{
		return NativeBridge.IsTaskInExitingEditMode(_bridge, contextID, taskID);
	}

	/// <summary>
	/// isnList and tabIndexList are parallel arrays that share the single count tabOrderListCount.
	/// Both must hold at least that many entries for native code to read.
	/// </summary>
	unsafe override public void UpdateTabOrderFromRuntimDesigner(double contextID, int taskID, IntPtr isnList, IntPtr tabIndexList, int tabOrderListCount)
	{
		NativeBridge.SetTabOrderPairs(_bridge, contextID, taskID, isnList, tabIndexList, tabOrderListCount);
	}

	/// <summary>
	/// isnListCount is the only length native code receives for isnList, so it must not exceed the
	/// array's real size.
	/// </summary>
	unsafe override public void UpdateHiddenControlsList(double contextID, int taskID, IntPtr isnList, int isnListCount)
	{
		NativeBridge.UpdateHiddenControlsList(_bridge, contextID, taskID, isnList, isnListCount);
	}

	/// <summary>
	/// The three log writers share one native call and differ only in the MESSAGE_TYPE value. The
	/// debug writer uses MESSAGE_TYPE_DEBRIEF.
	/// </summary>
	unsafe override public void WriteErrorToLog(double contextID, string msg)
	{
		NativeBridge.WriteLogMessage(_bridge, contextID, msg, MESSAGE_TYPE.MESSAGE_TYPE_ERROR);
	}

	unsafe override public void WriteWarningToLog(double contextID, string msg)
	{
		NativeBridge.WriteLogMessage(_bridge, contextID, msg, MESSAGE_TYPE.MESSAGE_TYPE_WARNING);
	}

	unsafe override public void WriteDebugToLog(double contextID, string msg)
	{
		NativeBridge.WriteLogMessage(_bridge, contextID, msg, MESSAGE_TYPE.MESSAGE_TYPE_DEBRIEF);
	}

	/// <summary>
	/// The count comes back unsigned, as UInt32.
	/// </summary>
	unsafe override public UInt32 GetActionCount(double contextID, int taskID, int actToFind, char raisedBy)
	{
		return NativeBridge.GetActionCount(_bridge, contextID, taskID, actToFind, raisedBy);
	}

	/// <summary>
	/// All eleven values go to SendDitAction in the same order. Many are ints, so swapping two
	/// would still compile and would send the wrong values.
	/// </summary>
	unsafe override public void AddAction(double contextID, int taskID, int ditIdx, int actionCode, int val, int row, int keyCode, bool onWideWindow, bool allowParking, char raisedBy, bool onMultiMark)
	{
		NativeBridge.SendDitAction(_bridge, contextID, taskID, ditIdx, actionCode, val, row, keyCode, onWideWindow, allowParking, raisedBy, onMultiMark);
	}

	/// <summary>
	/// Unlike UpdateTabOrderFromRuntimDesigner, this takes one list with its count rather than a
	/// pair of parallel lists.
	/// </summary>
	unsafe override public void ApplyTabOrderAfterTableReorder(double contextID, int taskID, IntPtr tabOrderList, int tabOrderListCount)
	{
		NativeBridge.SetTabOrderList(_bridge, contextID, taskID, tabOrderList, tabOrderListCount);
	}

	/// <summary>
	/// paramList is a raw pointer whose length comes only from paramListCnt. destContext is a
	/// string, while the source context is a double.
	/// </summary>
	unsafe override public void HandleInternalEventMenuSelection(double contextID, int actionCode, IntPtr paramList, int paramListCnt, string destContext)
	{
		NativeBridge.HandleInternalEventMenuCommand(_bridge, contextID, actionCode, paramList, paramListCnt, destContext);
	}

	unsafe override public void HandleUserEventMenuSelection(double contextID, int userEvtIdx, int userEvtCompIndex, int menuCtlIdx, IntPtr paramList, int paramListCnt, string destContext)
	{
		NativeBridge.HandleUserEventMenuCommand(_bridge, contextID, userEvtIdx, userEvtCompIndex, menuCtlIdx, paramList, paramListCnt, destContext);
	}

	/// <summary>
	/// IsWaiting returns the native IsContextActive result for the given context.
	/// </summary>
	unsafe override public bool IsWaiting(double	contextID)
	{
		return NativeBridge.IsContextActive(_bridge, contextID);
	}

	/// <summary>
	/// These three special settings return int, unlike the bool GetSpecial flags above.
	/// </summary>
	unsafe override public	int GetSpecialKeyboardBuffering()
	{
		return NativeBridge.GetSpecialKeyboardBuffering(_bridge);
	}

	unsafe override public int GetSpecialAcceleratorTiming()
	{
		return NativeBridge.GetSpecialAcceleratorTiming(_bridge);
	}

	unsafe override public int GetSpecialEditOwnerDrawBorder()
	{
		return NativeBridge.GetSpecialEditOwnerDrawBorder(_bridge);
	}

	/// <summary>
	/// The eight im values are forwarded one by one, in the same order, after destContext.
	/// </summary>
	unsafe override public void AddKeyboardEvent(double contextID, int keyCode, int modifier, bool isActChar, ushort chr, string destContext, int im0, int im1, int im2, int im3, int im4, int im5, int im6, int im7)
	{
		NativeBridge.PostKeyboardEvent(_bridge, contextID, keyCode, modifier, isActChar, chr, destContext,
			im0, im1, im2, im3, im4, im5, im6, im7);
	}

	/// <summary>
	/// The current and next node indices go to NotifyNodeTransition in that order, together with
	/// the action code.
	/// </summary>
	unsafe override public void AddTreeEvent(double contextID, int taskID, int actionCode, int currNode, int nextNode)
	{
		NativeBridge.NotifyNodeTransition(_bridge, contextID, taskID, actionCode, currNode, nextNode);
	}

	unsafe override public void AddColumnClickEvent(double contextID, int taskID, int ditIdx, int dir, int colDitIdx, string colHeader)
	{
		NativeBridge.PostColumnClickEvent(_bridge, contextID, taskID, ditIdx, dir, colDitIdx, colHeader);
	}
	
	/// <summary>
	/// Here action comes before contextID, unlike the other methods, and the native call keeps that
	/// same order.
	/// </summary>
	unsafe override public void AddBrowserTextChangeEvent(int action, double contextID, int taskID, int ditIdx, string text)
	{
		NativeBridge.PostBrowserTextChangeEvent(_bridge, action, contextID, taskID, ditIdx, text);
	}
	
	unsafe override public void AddColumnFilterEvent(double contextID, int taskID, int ditIdx, string columnHeader, int index, int x, int y, int width, int height)
	{
		NativeBridge.PostColumnFilterEvent(_bridge, contextID, taskID, ditIdx, columnHeader, index, x, y, width, height);
	}

	/// <summary>
	/// show is forwarded as an int, and wait and callFromAccKey as bools, with no change.
	/// </summary>
	unsafe override public void HandleOSCommandMenuSelection(double contextID, string osCommand, bool wait, int show, bool callFromAccKey)
	{
		NativeBridge.HandleOSCommandMenuCommand(_bridge, contextID, osCommand, wait, show, callFromAccKey);
	}

	/// <summary>
	/// retCtxIdVee and srcContext are ints, although context IDs elsewhere are doubles. They are
	/// passed unchanged along with the argument pointer and its count.
	/// </summary>
	unsafe override public void HandleProgramMenuSelection(double contextID, int prgIdx, int compIdx, int menuCtlIdx, IntPtr prgArgs, int prgArgsCnt, int retCtxIdVee, int srcContext, bool callFromAccKey)
	{
		NativeBridge.ExecuteMenuCommand(_bridge, contextID, prgIdx, compIdx, menuCtlIdx, prgArgs, prgArgsCnt, retCtxIdVee, srcContext, callFromAccKey);
	}

	unsafe override public void HandleHelpInvokedOnMenu(double contextID, int taskID, int helpIndex)
	{
		NativeBridge.ShowHelpIndex(_bridge, contextID, taskID, helpIndex);
	}

	/// <summary>
	/// IsEnabled returns the native IsActionEnabled answer for the action code in the given
	/// context.
	/// </summary>
	unsafe override public bool IsEnabled(double contextID, int act)
	{
		return NativeBridge.IsActionEnabled(_bridge, contextID, act);
	}

	unsafe override public void EnableCutCopy(double contextID, bool enable)
	{
		NativeBridge.EnableCutCopy(_bridge, contextID, enable);
	}

	unsafe override public void EnablePaste(double contextID, bool enable)
	{
		NativeBridge.EnablePaste(_bridge, contextID, enable);
	}

	unsafe override public void ProcessTimerEvent(double contextID, int timerHdl)
	{
		NativeBridge.ProcessTimerEvent(_bridge, contextID, timerHdl);
	}
	
	/// <summary>
	/// The sender and the parameters are passed as object collection keys, with the parameter keys
	/// as a pointer plus a length.
	/// </summary>
	unsafe override public void ProcessDotNetEvent(double contextID, int taskID, int ditIdx, String eventName, int senderDNObjectsCollectionKey, IntPtr parametersDNObjectsCollectionKeysPtr, int parametersDNObjectsCollectionKeysLength)
	{
		NativeBridge.PostDotNetEvent(_bridge, contextID, taskID, ditIdx, eventName, senderDNObjectsCollectionKey, parametersDNObjectsCollectionKeysPtr, parametersDNObjectsCollectionKeysLength);
	}

	/// <summary>
	/// The methods from here to CopyData are virtual rather than override, so a subclass can
	/// replace the print-preview and window handling.
	/// </summary>
	unsafe virtual public void PrintPreviewSetCursor(IntPtr printPreviewData)
	{
		NativeBridge.PrintPreviewSetCursor(_bridge, printPreviewData);
	}

	unsafe virtual public void PrintPreviewStart(double contextId, IntPtr ioPtr, int copies, bool enablePDlg, IntPtr hWnd)
	{
		NativeBridge.StartPrintPreview(_bridge, contextId, ioPtr, copies, enablePDlg, hWnd);
	}

	unsafe virtual public void PrintPreviewUpdate(IntPtr prnPrevData)
	{
		NativeBridge.PrintPreviewUpdate(_bridge, prnPrevData);
	}

	unsafe virtual public void CreateRichWindow(double contextId, IntPtr ctrlPtr, IntPtr prmPtr, uint style, uint dwExStyle)
	{
		NativeBridge.CreateRichWindow(_bridge, contextId, ctrlPtr, prmPtr, style, dwExStyle);
	}

	/// <summary>
	/// Returns the native window handle. DestroyGuiWindow is the matching release call through the
	/// same bridge.
	/// </summary>
	unsafe virtual public IntPtr CreateGuiWindow(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lParam)
	{
		return NativeBridge.CreateGuiWindowHandle(_bridge, exStyle, className, windowName, style, x, y, width, height, hwndParent, hMenu, hInstance, lParam);
	}

	unsafe virtual public void DestroyGuiWindow(IntPtr hWndPtr)
	{
		NativeBridge.DestroyGuiWindow(_bridge, hWndPtr);
	}

	/// <summary>
	/// Closing a preview goes to DisposePrintPreviewData, which receives the data pointer created
	/// for that preview.
	/// </summary>
	unsafe virtual public void PrintPreviewClose(IntPtr printPreviewDataPtr)
	{
		NativeBridge.DisposePrintPreviewData(_bridge, printPreviewDataPtr);
	}

	unsafe virtual public Int32 ShowPrintDialog(IntPtr gpd)
	{
		return NativeBridge.ShowPrintDialog(_bridge, gpd);
	}

	unsafe virtual public Int32 InvokeUDP(double contextId)
	{
		return NativeBridge.InvokeUDP(_bridge, contextId);
	}

	unsafe virtual public void CopyData(double contextId, IntPtr copyData)
	{
		NativeBridge.SetCopyData(_bridge, contextId, copyData);
	}

	/// <summary>
	/// One native call gets both context IDs, with the context gaining focus first and the one
	/// losing focus second.
	/// </summary>
	unsafe virtual public void RaiseContextSwitchEvents(double gotFocusCtxID, double lostFocusCtxID)
	{
		NativeBridge.SetFocusContexts(_bridge, gotFocusCtxID, lostFocusCtxID);
	}

	unsafe override public void SetModal(double contextID, int taskID, bool on)
	{
		NativeBridge.SetModal(_bridge, contextID, taskID, on);
	}

	/// <summary>
	/// This takes no context ID, so the answer depends only on the action code and key value.
	/// </summary>
	unsafe override public bool IsKeyAssociatedWithAction(int  actionCode,  int  keyReleased)
	{
		return NativeBridge.IsKeyAssociatedWithAction(_bridge, actionCode, keyReleased);
	}

	unsafe override public String GetMessageString(int msgID)
	{
		return NativeBridge.GetMessageText(_bridge, msgID);
	}
	
	unsafe override public String TranslateByMLS(double contextID, String mlsString)
	{
		return NativeBridge.TranslateMlsText(_bridge, contextID, mlsString);
	}

	unsafe override public String TranslateLogicalName(double contextID, String logicalName)
	{
		return NativeBridge.TranslateLogicalNameText(_bridge, contextID, logicalName);
	}

	/// <summary>
	/// value and isNull are both set by native code through ref. Callers should read isNull before
	/// using value.
	/// </summary>
	unsafe override public void GetFieldValue(double contextID, int taskID, int fldIdx, ref IntPtr value, ref bool isNull)
	{		
		NativeBridge.GetFieldValuePtr(_bridge, contextID, taskID, fldIdx, ref value, ref isNull);
	}

	unsafe override public Int32 GetDVControlPosition(double contextID, int taskID)
	{
		return NativeBridge.GetDVControlPosition(_bridge, contextID, taskID);
	}

	unsafe override public bool IsFieldNull(double contextID, int taskID, int fldIdx)
	{
		return NativeBridge.IsFieldNull(_bridge, contextID, taskID, fldIdx);
	}

	/// <summary>
	/// The new value travels as a string, with the null state in a separate flag, to
	/// UpdateFieldValue.
	/// </summary>
	unsafe override public void UpdateFieldValueAndStartRecompute(double contextID, int taskID, int fldIdx, string value, bool isNull)
	{
		NativeBridge.UpdateFieldValue(_bridge, contextID, taskID, fldIdx, value, isNull);
	}

	/// <summary>
	/// SubformRefresh only forwards isHidden to SetControlHidden for the given control index.
	/// </summary>
	unsafe override public void SubformRefresh(double contextID, int taskID, int ditIdx, bool isHidden)
	{
		NativeBridge.SetControlHidden(_bridge, contextID, taskID, ditIdx, isHidden);
	}

	/// <summary>
	/// structsArray is turned into a raw pointer with ToPointer, while intsArray is passed as an
	/// IntPtr. Each array has its own length argument.
	/// </summary>
	unsafe override public void ManagedToUnmanagedSampleMethod(String s, int i, double d, bool b, System.IntPtr structsArray, int structsArrayLength, ref IntPtr strRef, ref IntPtr intRef, System.IntPtr intsArray, int intsArrayLength)
	{
		// Memory is allocated at this method... so the caller should invoke DeAllocateUnmanagedMemoryFor{str, int}
		NativeBridge.SampleMarshalling(_bridge, s, i, d, b, structsArray.ToPointer(), structsArrayLength, ref strRef, ref intRef, intsArray, intsArrayLength);
	}

	/// <summary>
	/// A zero pointer is skipped with no native call. mem_free takes no bridge pointer, so this
	/// release does not depend on _bridge.
	/// </summary>
	unsafe override public void DeAllocateUnmanagedMemoryForString(System.IntPtr ptr)
	{
		if (ptr != IntPtr.Zero)
		{
			NativeBridge.mem_free((void*)ptr);
			ptr = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Uses the same zero check and the same mem_free release as the string version.
	/// </summary>
	unsafe override public void DeAllocateUnmanagedMemoryForInt(System.IntPtr iPtr)
	{
		if (iPtr != IntPtr.Zero)
		{
			NativeBridge.mem_free((void*)iPtr);
			iPtr = IntPtr.Zero;
		}
	}

	#endregion

	#region IDisposable Members

	/// <summary>
	/// When disposing is false, nothing is released. Only a call with true frees the bridge.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseBridge();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// The bridge has already been freed by Dispose(true) here, so the runtime is told to skip
		// finalization for this object.
		GC.SuppressFinalize(this);
	}

	#endregion
}
