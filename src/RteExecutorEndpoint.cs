/*
 * Stores one replaceable callback for each of many operations in static fields and exposes a
 * Register and Invoke method pair for each one, so other code can plug in a handler and call it
 * without a direct reference to it. Each Register method overwrites the single stored delegate,
 * and passing null clears it. Each Invoke method checks that field: if a handler is set, it
 * forwards the arguments unchanged and returns the handler's result; otherwise it does nothing and
 * returns a fixed fallback. The fallback is usually 0, false, null, IntPtr.Zero or '\x0', though a
 * few methods use -1 or true. The delegate types carry MarshalAs attributes so that, when they are
 * marshaled across a native boundary, bools cross as single bytes and chars as 16-bit values.
 * Until its Register method has run, an Invoke method only ever yields its fallback.
 */
using System;
using System.Runtime.InteropServices;


/// <summary>
/// Every member is static, so the stored handlers are shared by all callers in the application
/// domain rather than held per instance, even though the class itself is not declared static.
/// </summary>
public class RteExecutorEndpoint
{
	#region Delegates

	/// <summary>
	/// Each delegate type below fixes the signature its handler must match, and exactly one field,
	/// Register method and Invoke method use it. Changing a parameter list here therefore means
	/// changing all three and every handler that is registered.
	/// </summary>
	public delegate void ActivateOrphanFormDelegate(int newTaskID, int oldTaskID);
	/// <summary>
	/// U1 makes this bool a single byte when the delegate is marshaled to or from native code;
	/// without the attribute the default is the four-byte Win32 BOOL, so both sides must agree on
	/// the size.
	/// </summary>
	public delegate void ActivateWindowFromWindowListDelegate([MarshalAs(UnmanagedType.U1)] bool nextWindow, int keyBoardMappingKey);
	public delegate void AddAssemblyDelegate(string content);
	/// <summary>
	/// The int this handler returns is passed straight back by InvokeAddTreeNode, which substitutes
	/// 0 only when no handler is registered.
	/// </summary>
	public delegate int AddTreeNodeDelegate(int taskID, int parentNodeId, int afterNodeId, [MarshalAs(UnmanagedType.U1)] bool addedByUser);
	/// <summary>
	/// The return attribute marshals the bool result as one byte, where 0 is false and any non-zero
	/// value is true. The same attribute appears on every bool-returning delegate in this file.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool AreObjectsEqualDelegate(IntPtr ptrObjDN_1, IntPtr ptrObjDN_2);
	/// <summary>
	/// actionCode is a plain int, and this file never interprets it; the value travels unchanged
	/// from InvokeAutoWideModeCheck to the handler.
	/// </summary>
	public delegate void AutoWideModeCheckDelegate(int taskID, int ditIdx, int actionCode);
	public delegate void BeginDragDelegate(int taskID, int ditIdx, int lineNo);
	public delegate void CleanTreeDelegate(int taskID);
	/// <summary>
	/// The key list arrives as a raw pointer plus an element count. This file only passes the
	/// pointer along and never dereferences it, so reading size entries at that address is left
	/// entirely to the handler.
	/// </summary>
	public delegate void ClearDNObjectsCollectionEntriesDelegate(IntPtr DNObjectsCollectionKeyList, int size);
	public delegate void ClearStatusBarDelegate(int taskID, int paneIdx, [MarshalAs(UnmanagedType.U1)] bool errorOccured);
	public delegate void ClearTableDelegate(int taskID);
	public delegate void CloseAllWindowDelegate();
	public delegate void CloseCounterProgressScreenDelegate(int screenID);
	public delegate void CloseFormDelegate(int taskID);
	public delegate void CloseHelpDelegate(int taskID);
	/// <summary>
	/// isLastMDICtx has no MarshalAs attribute, unlike the other bools here, so across a native
	/// boundary it uses the default four-byte BOOL form. Because it is passed by ref, the handler
	/// can write the result back into the caller's variable.
	/// </summary>
	public delegate void CloseMainProgramFormForParallelContextDelegate(int taskID, ref bool isLastMDICtx);
	public delegate void CloseSplashWindowDelegate();
	public delegate void CloseTaskDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool currentTaskFormIsNowOrphan, int triggeringTaskID, [MarshalAs(UnmanagedType.U1)] bool inSubformArea, [MarshalAs(UnmanagedType.U1)] bool restoreFocus);
	public delegate void ComputeAndRefreshControlValueDelegate(int taskID, int ditIdx);
	public delegate void ComputeAndRefreshDataViewColumnValueDelegate(int taskID, int fldIdx);
	/// <summary>
	/// Context identifiers are typed as double in every delegate that takes one, so a handler
	/// receives exactly the 64-bit floating value that the matching Invoke method was given.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ContextSetFocusDelegate(double contextID);
	public delegate int ConvertDNTypeToNonDNTypeDelegate(int taskID, IntPtr srcExpVal, IntPtr destExpVal);
	public delegate int ConvertNonDNTypeToDefaultDNTypeDelegate(int taskID, IntPtr srcExpVal, IntPtr destExpVal);
	/// <summary>
	/// The destination key is passed by ref, so the handler reports the new key by writing into the
	/// caller's variable rather than by returning it.
	/// </summary>
	public delegate void CopyDNMemberInfoCollectionEntryDelegate(int srcDNMemberInfoCollectionKey, ref int destDNMemberInfoCollectionKey);
	public delegate int CreateDNMemberInfoDelegate(int objectHandle);
	/// <summary>
	/// The int result is the key of the entry that was created, and
	/// InvokeCreateDNObjectsCollectionEntry returns it to the caller, or returns 0 when nothing is
	/// registered.
	/// </summary>
	public delegate int CreateDNObjectsCollectionEntryDelegate(int assemblyHashcode, string typeName, string currentTaskDNEventsNames);
	public delegate void CreateDataViewWasRetrievedDelegate(int taskID);
	public delegate void CreateDisplayRowDelegate(int taskID, int rowIdx, [MarshalAs(UnmanagedType.U1)] bool repeatableOnly, string dataCtrlPairs);
	public delegate void CreateExecuteMnemonicDelegate(int taskID, int keycode);
	public delegate void CreateFillColorsTableDeleagte(string content);
	public delegate void CreateFillFontsTableDeleagte(string content);
	public delegate int CreateGetNumberOfRowsInTableDelegate(int taskID);
	/// <summary>
	/// The parameters follow the same order and types as the Win32 CreateWindowEx call: extended
	/// style, class name, window name, style, position, size, parent, menu, instance and creation
	/// parameter. The handle is returned as an IntPtr.
	/// </summary>
	public delegate IntPtr CreateGuiWindowDelegate(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lParam);
	public delegate int CreateMessageBoxDelegate(int taskID, string title, string content, int style);
	/// <summary>
	/// attr is marshaled as a 16-bit unsigned char, and isVector is an int rather than a bool, so
	/// any non-zero value can be passed through it.
	/// </summary>
	public delegate void CreatePushDcValuesDelegate(int taskID, int dcValId, [MarshalAs(UnmanagedType.U2)] char attr, int isVector, string displayedData, string linkedData, string linkedFldNulls);
	public delegate void CreateRefreshControlPropsWithExpressionsDelegate(int taskID, int ditIdx);
	public delegate void CreateRefreshFormPropsWithExpressionsDelegate(int taskID);
	/// <summary>
	/// style and dwExStyle are uint, so values with the top bit set pass through without becoming
	/// negative.
	/// </summary>
	public delegate void CreateRichWindowDelegate(double contextId, IntPtr ctrlPtr, IntPtr prmPtr, uint style, uint dwExStyle);
	public delegate void CreateSetActiveRowStateDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool value);
	public delegate void CreateSetControlPrevValueDelegate(int taskID, int ditIdx, int line);
	public delegate void CreateSetDCValIdOnControlDelegate(int taskID, int ditIdx, int dcValId, [MarshalAs(UnmanagedType.U1)] bool refreshControl);
	public delegate void CreateSetEmptyDataviewDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool value);
	public delegate void CreateSetRowToDefaultValuesDelegate(int taskID, int rowIdx);
	public delegate void CreateSetTableRowVisibilityDelegate(int taskID, int rowIdx, [MarshalAs(UnmanagedType.U1)] bool show);
	public delegate void CreateSetTaskModeDelegate(int taskID, [MarshalAs(UnmanagedType.U2)] char mode);
	public delegate void CreateTaskPrefixWasExecutedDelegate(int taskID);
	/// <summary>
	/// nextPosIsn and nextRowIdx are outputs written through ref, and the handler fills them after
	/// removing rowIdx.
	/// </summary>
	public delegate void DeleteRowFromDataViewControlDelegate(int taskID, int rowIdx, ref int nextPosIsn, ref int nextRowIdx);
	public delegate void DeleteTreeNodeDelegate(int taskID, int nodeId);
	public delegate void DestroyGuiWindowDelegate(IntPtr hwndPtr);
	public delegate void DisableFormsUserStateDelegate();
	public delegate void DragSetDataDelegate(int taskID, int ditIdx, int lineNo);
	public delegate void EnableXPThemesDelegate([MarshalAs(UnmanagedType.U1)] bool enableXPThemes);
	public delegate void EnterControlDelegate(int taskID, int ditIdx);
	public delegate void EnterControlModifyHandlerDelegate(int taskID, int ditIdx);
	public delegate void EraseLastControlInfoDelegate(double contextID);
	public delegate string EvalClipReadDelegate();
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalClipWriteDelegate(int taskID, string clipData);
	public delegate int EvalGetMenuIdxDelegate(double contextID, int ctlIdx, string entryName, [MarshalAs(UnmanagedType.U1)] bool isPublic);
	public delegate string EvalGetMenuPathDelegate(double contextID, int ctlIdx, int taskID);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuAddDelegate(double contextID, int ctlIdx, int taskID, int menuIndex, string menuPath);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuCheckByNameDelegate(int taskID, string entryName, [MarshalAs(UnmanagedType.U1)] bool check);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuEnableByNameDelegate(int taskID, string entryName, [MarshalAs(UnmanagedType.U1)] bool enable);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuRemoveDelegate(double contextID, int ctlIdx, int taskID, int menuIndex, string menuPath);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuResetDelegate(double contextID, int ctlIdx, int taskID);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuSetNameDelegate(int taskID, string entryName, string entryText);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool EvalMenuShowByNameDelegate(int taskID, string entryName, [MarshalAs(UnmanagedType.U1)] bool show);
	/// <summary>
	/// expVals points to size values that the handler reads, and resVal is ref so the handler can
	/// store a result pointer into the caller's variable. The int return is a separate status.
	/// </summary>
	public delegate int EvaluateOpcodeDelegate(int taskID, int opCode, IntPtr expVals, int size, ref IntPtr resVal);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ExecuteMenuForKeyboardDelegate(int taskID, int keyCode, int modifierCode);
	/// <summary>
	/// The pointer is passed by ref, so a handler that frees the memory can also overwrite the
	/// caller's pointer variable.
	/// </summary>
	public delegate void FreeAllocatedMemoryDeleagte(ref IntPtr dataPtr);
	public delegate string GetChoiceControlDisplayListDelegate(int taskID, int ditIdx);
	public delegate string GetChoiceControlItemsListDelegate(int taskID, int ditIdx);
	public delegate int GetChoiceCountDelegate(int taskID, int ditIdx);
	public delegate string GetCurrentChoiceIndexDelegate(int taskID, int ditIdx);
	public delegate int GetDNFieldPreviousValueKeyDelegate();
	/// <summary>
	/// nodeId is both input and output through ref, while direction and unit are single 16-bit
	/// characters.
	/// </summary>
	public delegate int GetDestTreeNodeOnMoveDelegate(int taskID, ref int nodeId, [MarshalAs(UnmanagedType.U2)] char direction, [MarshalAs(UnmanagedType.U2)] char unit);
	public delegate string GetExceptionMessageDelegate();
	public delegate string GetFileOpenDialogDelegate(string caption, string initialDir, string fileName, string filterString, [MarshalAs(UnmanagedType.U1)] bool checkExist, [MarshalAs(UnmanagedType.U1)] bool multiSelect);
	public delegate int GetHiddenRowsCountInTableDelegate(int taskID);
	public delegate string GetLinkValueFromLayerDelegate(int taskID, int ditIdx, string selectedIndice);
	public delegate int GetNumberOfChildNodesDelegate(int taskID, int nodeId, [MarshalAs(UnmanagedType.U1)] bool directChildsOnly);
	public delegate string GetSelectedIndicesDelegate(int taskId, int ditIdx);
	public delegate int GetSelectedTreeNodeDelegate(int taskID);
	public delegate int GetTreeNodeAfterDelDelegate(int taskID, int nodeId, [MarshalAs(UnmanagedType.U1)] bool gotoNextNode);
	public delegate int GetTreeNodeFirstChildDelegate(int taskID, int parentNodeId);
	public delegate int GetTreeNodeLevelDelegate(int taskID, int nodeId);
	public delegate int GetTreeNodeNextSiblingDelegate(int taskID, int nodeId);
	public delegate int GetTreeNodeParentDelegate(int taskID, int nodeId);
	public delegate int GetWindowListCountDelegate();
	public delegate void HandleDropDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool HasIndentDelegate(int taskID, int ditIdx);
	public delegate void InitMainProgramFormForParallelContextDelegate(int taskID);
	public delegate void InitiateLoadingDataTableDelegate(int taskID);
	public delegate int InsertRowInDataViewControlDelegate(int taskID);
	public delegate void InvokeConvertDNTypeToDefaultMagicTypeDelegate(ref IntPtr expValPtr);
	/// <summary>
	/// The array of values is given as a ref pointer plus a count, and the snippet's result comes
	/// back as a new IntPtr.
	/// </summary>
	public delegate IntPtr InvokeExecuteDotNetSnippetDelegate(string assemblyName, string methodName, ref IntPtr expValsPtr, int expValsCount);
	/// <summary>
	/// All eight parameters after the hash code are strings, forwarded as a group from
	/// InvokeExecuteWSGatewayRequest, and the handler's string result is returned unchanged.
	/// </summary>
	public delegate string InvokeExecuteWSGatewayRequestDelegate(int assemblyHashCode, string className, string methodName, string wcfEndpointElementName, string request, string createMember, string updateMember, string deleteMember);
	public delegate void InvokeFreeMemoryDelegate(IntPtr ptr);
	public delegate int InvokeGetOpenFormsCountDelegate();
	public delegate void InvokeGuiCommangsDelegate();
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool InvokeIsAssemblyLoadedDelegate(string assemblyName);
	/// <summary>
	/// The assembly image is described by a pointer and contentLength in bytes rather than by a
	/// managed array.
	/// </summary>
	public delegate void InvokeLoadAssemblyDelegate(string assemblyName, IntPtr ptrAssemblyContents, int contentLength, [MarshalAs(UnmanagedType.U1)] bool isGuiThreadExecution);
	/// <summary>
	/// errMsg and exitCode are ref outputs, and show is an int passed without interpretation. The
	/// int return is separate from exitCode.
	/// </summary>
	public delegate int InvokeOSDelegate(string osCommand, [MarshalAs(UnmanagedType.U1)] bool wait, [MarshalAs(UnmanagedType.U1)] bool blockUI, int show, ref string errMsg, ref int exitCode);
	public delegate int InvokeUDPInGUIThreadDelegate(double contextId);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsCaretAtEndOfTextBoxDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsCaretAtTopOfTextBoxDelegate(int taskID, int ditIdx);
	public delegate void IsClosingDelegate(int taskID);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsColumnSortableDelegate(int taskID, int ditIdx, [MarshalAs(UnmanagedType.U1)] bool isOrphan);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsControlFocusableDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsDNObjectKeyValidDelegate(int key);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsEnabledDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsGuiThreadDelegate();
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsParkableDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsPasteAllowedDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsRefreshWhenHiddenDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsTreeNodeAncestorDelegate(int taskID, int ancestorNodeId, int childNodeId);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsVisibleDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IsWideAllowedDelegate(int taskID, int dixIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool KeyIsAssignableFromDelegate(int DNObjectsCollectionKey, int assemblyHashCode, string typeName);
	public delegate void LeaveControlDelegate(int taskID, int ditIdx);
	public delegate void LeaveControlModifyHandlerDelegate(int taskID, int ditIdx);
	public delegate void LoadFormsUserStateDelegate();
	public delegate void LockTreeUpdateDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool lockTree);
	public delegate void MarkWorkThreadDelegate();
	public delegate void MoveTreeNodeDelegate(int taskID, int nodeId, int afterNodeId);
	/// <summary>
	/// The creation, kill and termination notifications share the same two-argument shape, a
	/// context ID plus a one-byte isClientContext flag, but each has its own delegate type and
	/// storage slot.
	/// </summary>
	public delegate void OnContextCreationDelegate(double contextID, [MarshalAs(UnmanagedType.U1)] bool isClientContext);
	public delegate void OnContextKillDelegate(double contextID, [MarshalAs(UnmanagedType.U1)] bool isClientContext);
	public delegate void OnContextTerminationDelegate(double contextID, [MarshalAs(UnmanagedType.U1)] bool isClientContext);
	public delegate void OnRuntimeResetDelegate();
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool OnWideDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool forceClose);
	public delegate int OpenCounterProgressScreenDelegate(double contextID, int taskID, string title);
	public delegate void OpenFormDelegate(int taskID, int subformParentTaskTag, int subformDitIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool OpenFormDesignerDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool adminMode);
	public delegate void OpenPartiallyLoadedTaskDelegate(double contextID, int taskID, int parentTaskID);
	public delegate void OpenTaskDelegate(double contextID, string content, int parentTskID, int triggeringTaskID);
	public delegate void PrintPreviewCloseDelegate(IntPtr printPreviewData, IntPtr hWnd);
	public delegate IntPtr PrintPreviewGetActiveFormDelegate();
	public delegate void PrintPreviewSetCursorDelegate(IntPtr printPreviewDataPtr);
	public delegate void PrintPreviewShowDelegate(IntPtr hWnd);
	/// <summary>
	/// callerWindowTaskId is declared uint here, unlike the int task IDs elsewhere, so the caller
	/// must supply an unsigned value.
	/// </summary>
	public delegate void PrintPreviewStartDelegate(double contextId, IntPtr ioPtr, int copies, [MarshalAs(UnmanagedType.U1)] bool enablePDlg, uint callerWindowTaskId);
	public delegate void PrintPreviewUpdateDelegate(IntPtr prnPrevData);
	public delegate void ProcessComboDroppingDownDelegate(int taskID, int ditIdx, int line);
	/// <summary>
	/// Besides the two 16-bit chars, eight separate ints im0 to im7 are passed one by one rather
	/// than as an array, so all thirteen arguments cross on every call.
	/// </summary>
	public delegate int ProcessMaskEditorActionDeleagte(int taskID, int ditIdx, int internalEventCode, [MarshalAs(UnmanagedType.U2)] char text, [MarshalAs(UnmanagedType.U2)] char raisedBy, int im0, int im1, int im2, int im3, int im4, int im5, int im6, int im7);
	public delegate void ProcessRichTextActionDeleagte(int taskID, int ditIdx, int internalEventCode);
	public delegate void RefreshFormUIDelegate(int taskID, int zoomPercent);
	public delegate void RefreshMenusTextDelegate(double contextID);
	public delegate void RefreshPulldownMenuActionsDelegate(int taskID);
	public delegate void RefreshTableDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool refreshAllRows);
	public delegate void RejectDataViewControlChangesDelegate(int taskID, int pos, int fldIdx);
	public delegate void ReloadMenusDelegate(double contextID, int ctlIdx, string content);
	public delegate void RemoveAssemblyDelegate(int hashCode);
	public delegate void RemoveDNMemberInfoDelegate(int key);
	/// <summary>
	/// removeEvents is a raw pointer, not a flag, and whatever it refers to is interpreted only by
	/// the handler.
	/// </summary>
	public delegate void RemoveDNObjectsCollectionEntriesDelegate(IntPtr DNObjectsCollectionKeyList, int size, IntPtr removeEvents);
	public delegate void ResumeLayoutDelegate(int taskID);
	public delegate void ResumePaintDelegate(int taskID, int ditIdx);
	public delegate void SaveFormsUserStateDelegate();
	public delegate void SaveLastClickedCtrlNameDelegate(int taskID, int ditIdx);
	public delegate void ScrollTableDelegate(int taskID, int rowStart, int rowsToRemove, [MarshalAs(UnmanagedType.U1)] bool scrollAlternateColor, [MarshalAs(UnmanagedType.U1)] bool manipulateEditors);
	public delegate void SelectRowDelegate(int taskID, int rowIdx);
	public delegate void SendCharDelegate(int taskID, int ditIdx, int line, [MarshalAs(UnmanagedType.U2)] char chr);
	public delegate void SetCaretDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool showCaret);
	public delegate void SetColumnSortMarkDelegate(int taskID, int ditIdx, int direction);
	public delegate void SetCtrlModifiableDelegate(int taskID, int ditIdx, [MarshalAs(UnmanagedType.U1)] bool readOnly);
	public delegate void SetCurrentContextIDDelegate(double contextID);
	public delegate void SetCurrentEditingControlDelegate(int taskID, int ditIdx);
	public delegate void SetDNObjectNullDelegate(int dnObjectsCollectionKey);
	public delegate void SetExpandTreeNodeDelegate(int taskID, int nodeId, [MarshalAs(UnmanagedType.U1)] bool val);
	public delegate void SetFocusDelegate(int taskID, int ditIdx, int line, int position, [MarshalAs(UnmanagedType.U1)] bool activateForm);
	public delegate void SetKeyboardLanguageDeleagte(int taskID, int ditIdx, [MarshalAs(UnmanagedType.U1)] bool restoreLanguage);
	public delegate void SetLogoFileNameDelegate(string fileName);
	public delegate void SetMaxVScrollValueDelegate(int taskID, int count);
	public delegate void SetMultiMarkStateDelegate(int taskID, int rowIdx, [MarshalAs(UnmanagedType.U1)] bool isMarked);
	public delegate void SetNumberOfRowsInTableDelegate(int taskID, int count);
	public delegate void SetProcessDPIAwarenessDelegate();
	public delegate void SetSuggestedValueOfChoiceCtrlDelegate(int taskID, int ditIdx, string suggestedValue);
	public delegate void SetTreeNodeChildrenRetrievedDelegate(int taskID, int nodeId, [MarshalAs(UnmanagedType.U1)] bool val);
	public delegate void SetVScrollByRowNumDelegate(int taskID);
	public delegate void SetVScrollPageSizeDelegate(int taskID, int index);
	public delegate void SetVScrollThumbPosDelegate(int taskID, int index);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ShowAuthenticationDialogDelegate(string userName, string password, string applicationName);
	public delegate void ShowContextMenuDelegate(int taskID, int ditIdx, int left, int top, int line);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ShowHelpDelegate(int taskID, int ditIdx);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ShowHelpForMenuDelegate(int taskID, int ditIdx);
	/// <summary>
	/// The one pointer argument is named gpd here. InvokeShowPrintDialog fills it from its own
	/// parameter named hWnd.
	/// </summary>
	public delegate int ShowPrintDialogDelegate(IntPtr gpd);
	public delegate void ShowTreeTempEditorDelegate(int taskID);
	public delegate void StartTimerDelegate(double contextID, int timerHdl, int milliseconds);
	public delegate void StopTimerDelegate(double contextID, int timerHdl);
	public delegate void StoreLastOrphanFormInFrameDelegate(int taskID, [MarshalAs(UnmanagedType.U1)] bool show);
	public delegate void SuspendLayoutDelegate(int taskID);
	public delegate void SuspendPaintDelegate(int taskID, int ditIdx);
	public delegate void TerminateLoadingDataTableDelegate(int taskID);
	public delegate void ToggleInsertModeDelegate();
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool TypesAreAssignableDelegate(int assemblyHashCode1, string type1, int assemblyHashCode2, string type2);
	/// <summary>
	/// All three parameters are ref, so the handler can write back into an int and two pointer
	/// variables owned by the caller.
	/// </summary>
	public delegate void UnmanagedToManagedSampleMethodDeleagte(ref int intDataRef, ref IntPtr wcStrPtr, ref IntPtr refUnmanagedSampleClass);
	public delegate void UpdateCounterProgressScreenDelegate(int screenID, int counter);
	public delegate void UpdateDNObjectDelegate(int DNObjectsCollectionKey, int srcKey, [MarshalAs(UnmanagedType.U1)] bool srcIsExp);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool UpdateSelectedTreeNodeDelegate(int taskID, int nodeId);
	public delegate void UpdateStatusBarDelegate(double contextID, int taskID, int paneIdx, string strInfo, [MarshalAs(UnmanagedType.U1)] bool soundBeep, [MarshalAs(UnmanagedType.U1)] bool errorOccured);
	/// <summary>
	/// XMLVal and isNull are ref outputs; isNull has no MarshalAs, so it uses the default four-byte
	/// BOOL form when marshaled. The int return carries a separate result.
	/// </summary>
	public delegate int ValidateAndGetControlValueDelegate(int taskID, int ditIdx, ref string XMLVal, ref bool isNull);
	/// <summary>
	/// The returned char is marshaled as a 16-bit unsigned value, matching the U2 char parameter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U2)]
	public delegate char ValidateCharacterDeleagte(int taskID, [MarshalAs(UnmanagedType.U2)] char chr, int position);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool WasControlModifiedByUserDelegate(int taskID, int ditIdx);

	#endregion Delegates

	#region Fields

	/// <summary>
	/// Each field holds at most one handler and starts as null, which every Invoke method treats as
	/// not registered. The strong static reference also keeps a registered delegate from being
	/// garbage collected while it stays in place, which matters if a native function pointer was
	/// made from it.
	/// </summary>
	private static CreateFillFontsTableDeleagte FillFontsTableDeleagteRef = null;
	private static CreateFillColorsTableDeleagte FillColorsTableDeleagteRef = null;
	private static EnableXPThemesDelegate EnableXPThemesDelegateRef = null;
    private static SetProcessDPIAwarenessDelegate SetProcessDPIAwarenessDelegateRef = null;
    private static SetLogoFileNameDelegate SetLogoFileNameDelegateRef = null;
	private static LoadFormsUserStateDelegate LoadFormsUserStateDelegateRef = null;
	private static DisableFormsUserStateDelegate DisableFormsUserStateDelegateRef = null;
	private static SaveFormsUserStateDelegate SaveFormsUserStateDelegateRef = null;
	private static ToggleInsertModeDelegate ToggleInsertModeDelegateRef = null;
	private static OpenFormDelegate OpenFormDelegateRef = null;
	private static OpenTaskDelegate OpenTaskDelegateRef = null;
	private static OpenPartiallyLoadedTaskDelegate OpenPartiallyLoadedTaskDelegateRef = null;
	private static IsClosingDelegate IsClosingDelegateRef = null;
	private static ReloadMenusDelegate ReloadMenusDelegateRef = null;
	private static ActivateOrphanFormDelegate ActivateOrphanFormDelegateRef = null;
	private static ProcessComboDroppingDownDelegate ProcessComboDroppingDownDelegateRef = null;
	private static CloseTaskDelegate CloseTaskDelegateRef = null;
	private static CloseFormDelegate CloseFormDelegateRef = null;
	/// <summary>
	/// The field name drops the Create prefix of its type. RegisterMessageBox writes it and
	/// InvokeShowMessageBox reads it.
	/// </summary>
	private static CreateMessageBoxDelegate MessageBoxDelegateRef = null;
	private static SetFocusDelegate SetFocusDelegateRef = null;
	private static SetCaretDelegate SetCaretDelegateRef = null;
	private static SetCtrlModifiableDelegate SetCtrlModifiableDelegateRef = null;
	private static ProcessMaskEditorActionDeleagte ProcessMaskEditorActionDelegateRef = null;
	private static ProcessRichTextActionDeleagte ProcessRichTextActionDelegateRef = null;
	private static CreateDisplayRowDelegate DisplayRowDelegateRef = null;
	private static CreateSetRowToDefaultValuesDelegate SetRowToDefaultValuesDelegateRef = null;
	private static CreateSetTableRowVisibilityDelegate SetTableRowVisibilityDelegateRef = null;
	private static CreateExecuteMnemonicDelegate ExecuteMnemonicDelegateRef = null;
	private static CreateSetControlPrevValueDelegate SetControlPrevValueDelegateRef = null;
	private static CreatePushDcValuesDelegate PushDcValuesDelegateRef = null;
	private static CreateRefreshFormPropsWithExpressionsDelegate RefreshFormPropsWithExpressionsDelegateRef = null;
	private static CreateRefreshControlPropsWithExpressionsDelegate RefreshControlPropsWithExpressionsDelegateRef = null;
	private static CreateSetDCValIdOnControlDelegate SetDCValIdOnControlDelegateRef = null;
	private static CreateGetNumberOfRowsInTableDelegate GetNumberOfRowsInTableDelegateRef = null;
	private static SetNumberOfRowsInTableDelegate SetNumberOfRowsInTableDelegateRef = null;
	private static GetHiddenRowsCountInTableDelegate GetHiddenRowsCountInTableDelegateRef = null;
	private static SelectRowDelegate SelectRowDelegateRef = null;
	private static SetMultiMarkStateDelegate SetMultiMarkStateDelegateRef = null;
	private static CreateSetTaskModeDelegate SetTaskModeDelegateRef = null;
	private static CreateSetEmptyDataviewDelegate SetEmptyDataviewDelegateRef = null;
	private static CreateSetActiveRowStateDelegate SetActiveRowStateDelegateRef = null;
	private static CreateDataViewWasRetrievedDelegate DataViewWasRetrievedDelegateRef = null;
	private static CreateTaskPrefixWasExecutedDelegate TaskPrefixWasExecutedDelegateRef = null;
	/// <summary>
	/// Written by RegisterEvaluateOpcode and read only by InvokeEvaluateOpcode.
	/// </summary>
	private static EvaluateOpcodeDelegate EvaluateOpcodeRef = null;
	private static ConvertDNTypeToNonDNTypeDelegate ConvertDNTypeToNonDNTypeDelegateRef = null;
	private static ConvertNonDNTypeToDefaultDNTypeDelegate ConvertNonDNTypeToDefaultDNTypeDelegateRef = null;
	/// <summary>
	/// This field and several of the DN object fields below start with a lowercase letter; they are
	/// ordinary private statics like the rest.
	/// </summary>
	private static CreateDNMemberInfoDelegate createDNMemberInfoDelegateRef = null;
	private static RemoveDNMemberInfoDelegate RemoveDNMemberInfoRef = null;
	private static StartTimerDelegate StartTimerDelegateRef = null;
	private static StopTimerDelegate StopTimerDelegateRef = null;
	private static CreateDNObjectsCollectionEntryDelegate createDNObjectsCollectionEntryRef = null;
	private static UpdateDNObjectDelegate updateDNObjectRef = null;
	private static GetExceptionMessageDelegate GetExceptionMessageRef = null;
	private static SetDNObjectNullDelegate SetDNObjectNullRef = null;
	private static ClearDNObjectsCollectionEntriesDelegate clearDNObjectsCollectionEntriesRef = null;
	private static RemoveDNObjectsCollectionEntriesDelegate removeDNObjectsCollectionEntriesRef = null;
	private static CopyDNMemberInfoCollectionEntryDelegate copyDNMemberInfoCollectionEntryRef = null;
	private static AreObjectsEqualDelegate AreObjectsEqualRef = null;
	private static IsDNObjectKeyValidDelegate IsDNObjectKeyValidRef = null;
	private static TypesAreAssignableDelegate TypesAreAssignableRef = null;
	private static KeyIsAssignableFromDelegate KeyIsAssignableFromRef = null;
	private static EvalGetMenuPathDelegate EvalGetMenuPathRef = null;
	private static EvalMenuCheckByNameDelegate EvalMenuCheckByNameRef = null;
	private static EvalMenuShowByNameDelegate EvalMenuShowByNameRef = null;
	private static EvalMenuEnableByNameDelegate EvalMenuEnableByNameRef = null;
	private static EvalGetMenuIdxDelegate EvalGetMenuIdxRef = null;
	private static EvalMenuAddDelegate EvalMenuAddRef = null;
	private static EvalMenuRemoveDelegate EvalMenuRemoveRef = null;
	private static EvalMenuResetDelegate EvalMenuResetRef = null;
	private static EvalMenuSetNameDelegate EvalMenuSetNameRef = null;
	private static ExecuteMenuForKeyboardDelegate ExecuteMenuForKeyboardRef = null;
	private static RefreshPulldownMenuActionsDelegate RefreshPulldownMenuActionsRef = null;
	private static ShowContextMenuDelegate ShowContextMenuRef = null;
	private static RefreshFormUIDelegate RefreshFormUIRef = null;
	private static RefreshMenusTextDelegate RefreshMenusTextRef = null;
	private static SetColumnSortMarkDelegate SetColumnSortMarkRef = null;
	private static IsWideAllowedDelegate IsWideAllowedDelegateRef = null;
	/// <summary>
	/// Written by RegisterAutoWideModeCheck and read by InvokeAutoWideModeCheck, although the field
	/// name omits the word Check.
	/// </summary>
	private static AutoWideModeCheckDelegate AutoWideModeDelegateRef = null;
	private static ClearStatusBarDelegate ClearStatusBarRef = null;
	private static UpdateStatusBarDelegate UpdateStatusBarRef = null;
	private static OnWideDelegate OnWideDelegateRef = null;
	private static WasControlModifiedByUserDelegate WasControlModifiedByUserDelegateRef = null;
	private static OpenFormDesignerDelegate OpenFormDesignerDelegateRef = null;
	private static StoreLastOrphanFormInFrameDelegate StoreLastOrphanFormInFrameDelegateRef = null;
	private static SaveLastClickedCtrlNameDelegate SaveLastClickedCtrlNameDelegateRef = null;
	private static ValidateAndGetControlValueDelegate ValidateAndGetControlValueDelegateRef = null;
	private static GetLinkValueFromLayerDelegate GetLinkValueFromLayerDelegateRef = null;
	private static GetChoiceCountDelegate GetChoiceCountDelegateRef = null;
	private static GetCurrentChoiceIndexDelegate GetCurrentChoiceIndexDelegateRef = null;
	private static GetSelectedIndicesDelegate GetSelectedIndicesRef = null;
	private static EnterControlDelegate EnterControlDelegateRef = null;
	private static LeaveControlDelegate LeaveControlDelegateRef = null;
	private static ValidateCharacterDeleagte ValidateCharacterDelegateRef = null;
	private static SetKeyboardLanguageDeleagte SetKeyboardLanguageDelegateRef = null;
    private static SetSuggestedValueOfChoiceCtrlDelegate SetSuggestedValueOfChoiceCtrlDelegateRef = null;
	private static IsCaretAtTopOfTextBoxDelegate IsCaretAtTopOfTextBoxDelegateRef = null;
	private static IsCaretAtEndOfTextBoxDelegate IsCaretAtEndOfTextBoxDelegateRef = null;
	private static SetCurrentEditingControlDelegate SetCurrentEditingControlDelegateRef = null;
 	private static DragSetDataDelegate DragSetDataDelegateRef = null;
	private static BeginDragDelegate BeginDragDelegateRef = null;
	private static HandleDropDelegate HandleDropDelegateRef = null;
	private static InvokeLoadAssemblyDelegate InvokeLoadAssemblyRef = null;
	private static InvokeIsAssemblyLoadedDelegate InvokeIsAssemblyLoadedRef = null;
	private static InvokeExecuteDotNetSnippetDelegate InvokeExecuteDotNetSnippetRef = null;
	private static InvokeFreeMemoryDelegate InvokeFreeMemoryRef = null;
    private static InvokeConvertDNTypeToDefaultMagicTypeDelegate InvokeConvertDNTypeToDefaultMagicTypeRef = null;
    private static UnmanagedToManagedSampleMethodDeleagte UnmanagedToManagedSampleMethodDelegateRef = null;
    private static FreeAllocatedMemoryDeleagte FreeAllocatedMemoryDelegateRef = null;
	private static ClearTableDelegate ClearTableDelegateRef = null;
	private static RefreshTableDelegate RefreshTableDelegateRef = null;
	private static SuspendPaintDelegate SuspendPaintDelegateRef = null;
	private static ResumePaintDelegate ResumePaintDelegateRef = null;
	private static ScrollTableDelegate ScrollTableDelegateRef = null;
	private static SetVScrollThumbPosDelegate SetVScrollThumbPosDelegateRef = null;
	/// <summary>
	/// Written by RegisterSetTableVScrollByRowNum and read by InvokeSetTableVScrollByRowNum, whose
	/// names include Table while the field's name does not.
	/// </summary>
	private static SetVScrollByRowNumDelegate SetVScrollByRowNumDelegateRef = null;
	private static SetVScrollPageSizeDelegate SetVScrollPageSizeDelegateRef = null;
	private static SetMaxVScrollValueDelegate SetMaxVScrollValueDelegateRef = null;
	private static OnRuntimeResetDelegate OnRuntimeResetRef = null;
	private static OnContextCreationDelegate OnContextCreationRef = null;
	private static OnContextTerminationDelegate OnContextTerminationRef = null;
	private static OnContextKillDelegate OnContextKillRef = null;
	private static SetCurrentContextIDDelegate SetCurrentContextIDRef = null;
	/// <summary>
	/// The field names for parallel-context init and close begin with On, while their Register and
	/// Invoke methods do not.
	/// </summary>
	private static InitMainProgramFormForParallelContextDelegate OnInitMainProgramFormForParallelContextRef = null;
	private static CloseMainProgramFormForParallelContextDelegate OnCloseMainProgramFormForParallelContextRef = null;
	private static IsGuiThreadDelegate IsGuiThreadRef = null;
	private static MarkWorkThreadDelegate MarkWorkThreadRef = null;
	private static GetFileOpenDialogDelegate GetFileOpenDialogRef = null;
	private static GetChoiceControlItemsListDelegate GetChoiceControlItemsListRef = null;
	private static GetChoiceControlDisplayListDelegate GetChoiceControlDisplayListRef = null;
	private static InvokeOSDelegate InvokeOSRef = null;
	private static IsVisibleDelegate IsVisibleRef = null;
	private static IsParkableDelegate IsParkableRef = null;
	private static IsColumnSortableDelegate IsColumnSortableRef = null;
	private static IsRefreshWhenHiddenDelegate IsRefreshWhenHiddenRef = null;
	private static IsPasteAllowedDelegate IsPasteAllowedRef = null;
	private static HasIndentDelegate HasIndentRef = null;
	private static IsEnabledDelegate IsEnabledRef = null;
	private static ComputeAndRefreshControlValueDelegate ComputeAndRefreshControlValueRef = null;
	private static IsControlFocusableDelegate IsControlFocusableRef = null;
	private static ShowHelpDelegate ShowHelpRef = null;
	private static CloseHelpDelegate CloseHelpRef = null;
	private static ShowHelpForMenuDelegate ShowHelpForMenuRef = null;
	private static ShowAuthenticationDialogDelegate ShowAuthenticationDialogRef = null;
	private static LockTreeUpdateDelegate LockTreeUpdateRef = null;
	private static SuspendLayoutDelegate SuspendLayoutDelegateRef = null;
	private static ResumeLayoutDelegate ResumeLayoutDelegateRef = null;
	private static CloseSplashWindowDelegate CloseSplashWindowDelegateRef = null;
	private static AddTreeNodeDelegate AddTreeNodeRef = null;
	private static GetTreeNodeFirstChildDelegate GetTreeNodeFirstChildRef = null;
	private static GetTreeNodeNextSiblingDelegate GetTreeNodeNextSiblingRef = null;
	private static SetExpandTreeNodeDelegate SetExpandTreeNodeRef = null;
	private static UpdateSelectedTreeNodeDelegate UpdateSelectedTreeNodeRef = null;
	private static GetSelectedTreeNodeDelegate GetSelectedTreeNodeRef = null;
	private static SetTreeNodeChildrenRetrievedDelegate SetTreeNodeChildrenRetrievedRef = null;
	private static GetDestTreeNodeOnMoveDelegate GetDestTreeNodeOnMoveRef = null;
	private static GetTreeNodeLevelDelegate GetTreeNodeLevelRef = null;
	private static GetTreeNodeParentDelegate GetTreeNodeParentRef = null;
	private static ShowTreeTempEditorDelegate ShowTreeTempEditorRef = null;
	private static GetNumberOfChildNodesDelegate GetNumberOfChildNodesRef = null;
	private static GetTreeNodeAfterDelDelegate GetTreeNodeAfterDelRef = null;
	private static DeleteTreeNodeDelegate DeleteTreeNodeRef = null;
	private static IsTreeNodeAncestorDelegate IsTreeNodeAncestorRef = null;
	private static MoveTreeNodeDelegate MoveTreeNodeRef = null;
	private static CleanTreeDelegate CleanTreeRef = null;
	private static AddAssemblyDelegate AddAssemblyRef = null;
    private static RemoveAssemblyDelegate RemoveAssemblyRef = null;
    private static PrintPreviewSetCursorDelegate PrintPreviewSetCursorRef = null;
	private static PrintPreviewStartDelegate PrintPreviewStartRef = null;
	private static PrintPreviewUpdateDelegate PrintPreviewUpdateRef = null;
	private static CreateRichWindowDelegate CreateRichWindowRef = null;
	private static PrintPreviewCloseDelegate PrintPreviewCloseRef = null;
	private static PrintPreviewGetActiveFormDelegate PrintPreviewGetActiveFormRef = null;
	private static CreateGuiWindowDelegate CreateGuiWindowRef = null;
	private static DestroyGuiWindowDelegate DestroyGuiWindowRef = null;
	private static PrintPreviewShowDelegate PrintPreviewShowRef = null;
	private static InvokeUDPInGUIThreadDelegate InvokeUDPInGUIThreadRef = null;
	private static ShowPrintDialogDelegate ShowPrintDialogRef = null;
	private static EnterControlModifyHandlerDelegate EnterControlModifyHandlerRef = null;
	private static LeaveControlModifyHandlerDelegate LeaveControlModifyHandlerRef = null;
	private static InitiateLoadingDataTableDelegate InitiateLoadingDataTableRef = null;
	private static TerminateLoadingDataTableDelegate TerminateLoadingDataTableRef = null;
	private static InsertRowInDataViewControlDelegate InsertRowInDataViewControlRef = null;
	private static DeleteRowFromDataViewControlDelegate DeleteRowFromDataViewControlRef = null;
	private static ComputeAndRefreshDataViewColumnValueDelegate ComputeAndRefreshDataViewColumnValueRef = null;
	private static RejectDataViewControlChangesDelegate RejectDataViewControlChangesRef = null;
	private static GetDNFieldPreviousValueKeyDelegate GetDNFieldPreviousValueKeyRef = null;
	private static ContextSetFocusDelegate ContextSetFocusDelegateRef = null;
	private static EvalClipWriteDelegate EvalClipWriteRef = null;
	private static EvalClipReadDelegate EvalClipReadRef = null;
	private static ActivateWindowFromWindowListDelegate ActivateWindowFromWindowListRef = null;
	private static GetWindowListCountDelegate GetWindowListCountRef = null;
	private static CloseAllWindowDelegate CloseAllWindowRef = null;
	private static InvokeGuiCommangsDelegate InvokeGuiCommangsRef = null;
	private static InvokeGetOpenFormsCountDelegate InvokeGetOpenFormsCountRef = null;
	private static OpenCounterProgressScreenDelegate OpenCounterProgressScreenRef = null;
	private static UpdateCounterProgressScreenDelegate UpdateCounterProgressScreenRef = null;
	private static CloseCounterProgressScreenDelegate CloseCounterProgressScreenRef = null;
	private static InvokeExecuteWSGatewayRequestDelegate InvokeExecuteWSGatewayRequestRef = null;
	private static SendCharDelegate SendCharRef = null;
	private static EraseLastControlInfoDelegate EraseLastControlInfoRef = null;

	#endregion Fields

	#region Registration

	/// <summary>
	/// Replaces whatever was stored before. Because there is only one slot, a second registration
	/// silently discards the first, and passing null makes InvokeFillFontsTable do nothing again.
	/// </summary>
	public static void RegisterFillFontsTable(CreateFillFontsTableDeleagte delegateRef)
	{
		FillFontsTableDeleagteRef = delegateRef;
	}

	/// <summary>
	/// Forwards content unchanged when a handler is set. Otherwise the call is dropped, and font
	/// data sent before registration is neither kept nor replayed later.
	/// </summary>
	public static void InvokeFillFontsTable(string content)
	{
		if ( FillFontsTableDeleagteRef != null )
		{
			FillFontsTableDeleagteRef(content);
		}
	}

	public static void RegisterFillColorsTable(CreateFillColorsTableDeleagte delegateRef)
	{
		FillColorsTableDeleagteRef = delegateRef;
	}

	/// <summary>
	/// Uses the same guard-then-call pattern as the font table: the string reaches the handler as
	/// is, and it is lost if no handler has been registered yet.
	/// </summary>
	public static void InvokeFillColorsTable(string content)
	{
		if ( FillColorsTableDeleagteRef != null )
		{
			FillColorsTableDeleagteRef(content);
		}
	}

	public static void RegisterEnableXPThemes(EnableXPThemesDelegate delegateRef)
	{
		EnableXPThemesDelegateRef = delegateRef;
	}

	/// <summary>
	/// The I1 attribute on this parameter matters only when the method is reached through interop
	/// marshaling. An ordinary managed call passes the bool straight to the handler, whose delegate
	/// type marshals it as U1.
	/// </summary>
	public static void InvokeEnableXPThemes([MarshalAs(UnmanagedType.I1)] bool enableXPThemes)
	{
		if ( EnableXPThemesDelegateRef != null )
		{
			EnableXPThemesDelegateRef(enableXPThemes);
		}
	}

    public static void RegisterSetProcessDPIAwareness(SetProcessDPIAwarenessDelegate delegateRef)
    {
        SetProcessDPIAwarenessDelegateRef = delegateRef;
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so the caller cannot tell whether a handler ran: a
    /// missing registration and a completed call look the same.
    /// </summary>
    public static void InvokeSetProcessDPIAwareness()
    {
        if (SetProcessDPIAwarenessDelegateRef != null)
        {
            SetProcessDPIAwarenessDelegateRef();
        }
    }

    public static void RegisterSetLogoFileName(SetLogoFileNameDelegate delegateRef)
    {
        SetLogoFileNameDelegateRef = delegateRef;
    }

    /// <summary>
    /// fileName, null included, is passed through with no check; this method adds no validation of
    /// its own.
    /// </summary>
    public static void InvokeSetLogoFileName(string fileName)
    {
        if (SetLogoFileNameDelegateRef != null)
        {
            SetLogoFileNameDelegateRef(fileName);
        }
    }

    /// <summary>
    /// The lowercase register prefix is part of this public method's name, so callers must use it
    /// exactly. Otherwise it behaves like every other Register method and overwrites the stored
    /// handler.
    /// </summary>
    public static void registerLoadFormsUserStateDelegate(LoadFormsUserStateDelegate delegateRef)
	{
		LoadFormsUserStateDelegateRef = delegateRef;
	}

	/// <summary>
	/// Whether any saved state is applied depends entirely on the registered handler; before
	/// registration nothing happens.
	/// </summary>
	public static void LoadFormsUserState()
	{
		if ( LoadFormsUserStateDelegateRef != null )
		{
			LoadFormsUserStateDelegateRef();
		}
	}

	public static void registerDisableFormsUserStateDelegate(DisableFormsUserStateDelegate delegateRef)
	{
		DisableFormsUserStateDelegateRef = delegateRef;
	}

	public static void DisableFormsUserState()
	{
		if ( DisableFormsUserStateDelegateRef != null )
		{
			DisableFormsUserStateDelegateRef();
		}
	}

	public static void registerSaveFormsUserStateDelegate(SaveFormsUserStateDelegate delegateRef)
	{
		SaveFormsUserStateDelegateRef = delegateRef;
	}

	/// <summary>
	/// Load, Disable and Save of the forms user state each have their own slot, so registering one
	/// does not enable the other two; each needs its own register call.
	/// </summary>
	public static void SaveFormsUserState()
	{
		if ( SaveFormsUserStateDelegateRef != null )
		{
			SaveFormsUserStateDelegateRef();
		}
	}

	public static void registerToggleInsertModeDelegate(ToggleInsertModeDelegate delegateRef)
	{
		ToggleInsertModeDelegateRef = delegateRef;
	}

	/// <summary>
	/// No mode is tracked in this class. The toggle only has meaning inside the handler, and with
	/// none registered the request is discarded.
	/// </summary>
	public static void ToggleInsertMode()
	{
		if ( ToggleInsertModeDelegateRef != null )
		{
			ToggleInsertModeDelegateRef();
		}
	}

	public static void registerOpenTaskDelegate(OpenTaskDelegate delegateRef)
	{
		OpenTaskDelegateRef = delegateRef;
	}

	/// <summary>
	/// The context ID, the content string and both task IDs are forwarded in the order
	/// OpenTaskDelegate declares. content is not inspected here, so any parsing happens in the
	/// handler.
	/// </summary>
	public static void OpenTask(double contextID, String content, int parentTskID, int triggeringTaskID)
	{
		if ( OpenTaskDelegateRef != null )
		{
			OpenTaskDelegateRef(contextID, content, parentTskID, triggeringTaskID);
		}
	}
	
	public static void registerOpenPartiallyLoadedTaskDelegate(OpenPartiallyLoadedTaskDelegate delegateRef)
	{
		OpenPartiallyLoadedTaskDelegateRef = delegateRef;
	}

	/// <summary>
	/// Takes an existing taskID instead of content, uses the same null guard as OpenTask, and
	/// likewise returns nothing, so the caller gets no success indication.
	/// </summary>
	public static void OpenPartiallyLoadedTask(double contextID, int taskID, int parentTaskID)
	{
		if ( OpenPartiallyLoadedTaskDelegateRef != null )
		{
			OpenPartiallyLoadedTaskDelegateRef(contextID, taskID, parentTaskID);
		}
	}

	public static void registerIsClosingDelegate(IsClosingDelegate delegateRef)
	{
		IsClosingDelegateRef = delegateRef;
	}

	/// <summary>
	/// Returns nothing; it only hands the task ID to the registered handler, so it cannot be used
	/// to query any state.
	/// </summary>
	public static void IsClosing(int taskID)
	{
		if ( IsClosingDelegateRef != null )
		{
			IsClosingDelegateRef(taskID);
		}
	}

	public static void RegisterActivateOrphanFormDelegate(ActivateOrphanFormDelegate delegateRef)
	{
		ActivateOrphanFormDelegateRef = delegateRef;
	}

	/// <summary>
	/// Both IDs are plain ints passed in the order new then old. Swapped arguments at a call site
	/// would not be detected here.
	/// </summary>
	public static void ActivateOrphanForm(int newTaskID, int oldTaskID)
	{
		if ( ActivateOrphanFormDelegateRef != null )
		{
			ActivateOrphanFormDelegateRef(newTaskID, oldTaskID);
		}
	}

	public static void RegisterProcessComboDroppingDownDelegate(ProcessComboDroppingDownDelegate delegateRef)
	{
		ProcessComboDroppingDownDelegateRef = delegateRef;
	}

	/// <summary>
	/// taskID, ditIdx and line are forwarded without range checks; bounds handling, if any, lives
	/// in the handler.
	/// </summary>
	public static void ProcessComboDroppingDown(int taskID, int ditIdx, int line)
	{
		if ( ProcessComboDroppingDownDelegateRef != null )
		{
			ProcessComboDroppingDownDelegateRef(taskID, ditIdx, line);
		}
	}

	public static void registerCloseTaskDelegate(CloseTaskDelegate delegateRef)
	{
		CloseTaskDelegateRef = delegateRef;
	}

	/// <summary>
	/// The five arguments are forwarded in declaration order. The three bools are marked I1 here
	/// and U1 on the delegate; both are one-byte forms, so each flag keeps its size on either
	/// marshaling side.
	/// </summary>
	public static void CloseTask(int taskID,
							[MarshalAs(UnmanagedType.I1)] bool currentTaskFormIsNowOrphan,
							int triggeringTaskID,
							[MarshalAs(UnmanagedType.I1)] bool inSubformArea,
							[MarshalAs(UnmanagedType.I1)] bool restoreFocus)
	{
		if ( CloseTaskDelegateRef != null )
		{
			CloseTaskDelegateRef(taskID, currentTaskFormIsNowOrphan, triggeringTaskID, inSubformArea, restoreFocus);
		}
	}

	public static void registerOpenFormDelegate(OpenFormDelegate delegateRef)
	{
		OpenFormDelegateRef = delegateRef;
	}

	/// <summary>
	/// subformParentTaskTag and subformDitIdx are plain ints, and this method gives no special
	/// meaning to values such as zero or negatives.
	/// </summary>
	public static void OpenForm(int taskID, int subformParentTaskTag, int subformDitIdx)
	{
		if ( OpenFormDelegateRef != null )
		{
			OpenFormDelegateRef(taskID, subformParentTaskTag, subformDitIdx);
		}
	}
	
	public static void registerCloseFormDelegate(CloseFormDelegate delegateRef)
	{
		CloseFormDelegateRef = delegateRef;
	}

	/// <summary>
	/// Only the task ID is passed on; a close request made before registration is not queued.
	/// </summary>
	public static void CloseForm(int taskID)
	{
		if ( CloseFormDelegateRef != null )
		{
			CloseFormDelegateRef(taskID);
		}
	}

	public static void RegisterStoreLastOrphanFormInFrameDelegate(StoreLastOrphanFormInFrameDelegate delegateRef)
	{
		StoreLastOrphanFormInFrameDelegateRef = delegateRef;
	}

	/// <summary>
	/// show is forwarded as a one-byte bool together with the task ID, and nothing is stored here.
	/// </summary>
	public static void StoreLastOrphanFormInFrame(int taskID, [MarshalAs(UnmanagedType.I1)] bool show)
	{
		if ( StoreLastOrphanFormInFrameDelegateRef != null )
		{
			StoreLastOrphanFormInFrameDelegateRef(taskID, show);
		}
	}

	public static void RegisterSaveLastClickedCtrlNameDelegate(SaveLastClickedCtrlNameDelegate delegateRef)
	{
		SaveLastClickedCtrlNameDelegateRef = delegateRef;
	}

	/// <summary>
	/// The control is identified by taskID and ditIdx; any name lookup is done by the handler.
	/// </summary>
	public static void SaveLastClickedCtrlName(int taskID, int ditIdx)
	{
		if ( SaveLastClickedCtrlNameDelegateRef != null )
		{
			SaveLastClickedCtrlNameDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterMessageBox(CreateMessageBoxDelegate delegateRef)
	{
		MessageBoxDelegateRef = delegateRef;
	}

	/// <summary>
	/// retVal starts at 0 and is overwritten only when a handler exists. With no registration the
	/// caller gets 0; with a handler that returns, say, 6, the caller gets 6 unchanged.
	/// </summary>
	public static int InvokeShowMessageBox(int taskID, string title, string content, int style)
	{
		int retVal = 0;
		if ( MessageBoxDelegateRef != null )
		{
			retVal = MessageBoxDelegateRef(taskID, title, content, style);
		}
		return retVal;
	}

	public static void RegisterSetCtrlModifiable(SetCtrlModifiableDelegate delegateRef)
	{
		SetCtrlModifiableDelegateRef = delegateRef;
	}

	/// <summary>
	/// The flag is forwarded under the name readOnly, and this method neither inverts nor otherwise
	/// changes it on the way to the handler.
	/// </summary>
	public static void InvokeSetCtrlModifiable(int taskID, int ditIdx, [MarshalAs(UnmanagedType.I1)] bool readOnly)
	{
		if ( SetCtrlModifiableDelegateRef != null )
		{
			SetCtrlModifiableDelegateRef(taskID, ditIdx, readOnly);
		}
	}

	public static void RegisterSetFocus(SetFocusDelegate delegateRef)
	{
		SetFocusDelegateRef = delegateRef;
	}

	/// <summary>
	/// All five values pass through unchanged. line and position are not range-checked here, and
	/// activateForm crosses as a one-byte bool.
	/// </summary>
	public static void InvokeSetFocus(int taskID, int ditIdx, int line, int position, [MarshalAs(UnmanagedType.I1)] bool activateForm)
	{
		if ( SetFocusDelegateRef != null )
		{
			SetFocusDelegateRef(taskID, ditIdx, line, position, activateForm);
		}
	}

	public static void RegisterSetCaret(SetCaretDelegate delegateRef)
	{
		SetCaretDelegateRef = delegateRef;
	}

	/// <summary>
	/// showCaret is the only flag passed; the caret state itself is not remembered in this class.
	/// </summary>
	public static void InvokeSetCaret(int taskID, [MarshalAs(UnmanagedType.I1)] bool showCaret)
	{
		if ( SetCaretDelegateRef != null )
		{
			SetCaretDelegateRef(taskID, showCaret);
		}
	}

	public static void RegisterProcessMaskEditorAction(ProcessMaskEditorActionDeleagte delegateRef)
	{
		ProcessMaskEditorActionDelegateRef = delegateRef;
	}

	/// <summary>
	/// All thirteen arguments are forwarded in the same order. The two chars stay 16-bit, the eight
	/// ints go one by one, and the result falls back to 0 without a handler.
	/// </summary>
	public static int InvokeProcessMaskEditorAction(int taskID, int ditIdx, int internalEventCode, [MarshalAs(UnmanagedType.U2)] char text, [MarshalAs(UnmanagedType.U2)] char raisedBy, int im0, int im1, int im2, int im3, int im4, int im5, int im6, int im7)
	{
		int retVal = 0;
		if ( ProcessMaskEditorActionDelegateRef != null )
		{
			retVal = ProcessMaskEditorActionDelegateRef(taskID, ditIdx, internalEventCode, text, raisedBy, im0, im1, im2, im3, im4, im5, im6, im7);
		}
		return retVal;
	}

	public static void RegisterProcessRichTextAction(ProcessRichTextActionDeleagte delegateRef)
	{
		ProcessRichTextActionDelegateRef = delegateRef;
	}

	/// <summary>
	/// Same arguments as the mask editor call minus the characters and extra ints. Since it returns
	/// nothing, no result comes back.
	/// </summary>
	public static void InvokeProcessRichTextAction(int taskID, int ditIdx, int internalEventCode)
	{
		if ( ProcessRichTextActionDelegateRef != null )
		{
			ProcessRichTextActionDelegateRef(taskID, ditIdx, internalEventCode);
		}
	}

	public static void RegisterDisplayRow(CreateDisplayRowDelegate delegateRef)
	{
		DisplayRowDelegateRef = delegateRef;
	}

	/// <summary>
	/// dataCtrlPairs is a single string rather than a collection, so splitting it into pairs is up
	/// to the handler. repeatableOnly is forwarded as a one-byte bool.
	/// </summary>
	public static void InvokeDisplayRow(int taskID, int rowIdx, [MarshalAs(UnmanagedType.I1)] bool repeatableOnly, string dataCtrlPairs)
	{
		if ( DisplayRowDelegateRef != null )
		{
			DisplayRowDelegateRef(taskID, rowIdx, repeatableOnly, dataCtrlPairs);
		}
	}

	public static void RegisterSetRowToDefaultValues(CreateSetRowToDefaultValuesDelegate delegateRef)
	{
		SetRowToDefaultValuesDelegateRef = delegateRef;
	}

	/// <summary>
	/// Both indexes are forwarded as is; a rowIdx outside the table reaches the handler unchecked.
	/// </summary>
	public static void InvokeSetRowToDefaultValues(int taskID, int rowIdx)
	{
		if ( SetRowToDefaultValuesDelegateRef != null )
		{
			SetRowToDefaultValuesDelegateRef(taskID, rowIdx);
		}
	}

	public static void RegisterSetTableRowVisibility(CreateSetTableRowVisibilityDelegate delegateRef)
	{
		SetTableRowVisibilityDelegateRef = delegateRef;
	}

	/// <summary>
	/// show is forwarded as a one-byte bool. Hiding and showing both go through this one method.
	/// </summary>
	public static void InvokeSetTableRowVisibility(int taskID, int rowIdx, [MarshalAs(UnmanagedType.I1)] bool show)
	{
		if ( SetTableRowVisibilityDelegateRef != null )
		{
			SetTableRowVisibilityDelegateRef(taskID, rowIdx, show);
		}
	}

	public static void RegisterSetControlPrevValue(CreateSetControlPrevValueDelegate delegateRef)
	{
		SetControlPrevValueDelegateRef = delegateRef;
	}

	/// <summary>
	/// line is forwarded along with the control identifiers, and no previous value is stored in
	/// this class.
	/// </summary>
	public static void InvokeSetControlPrevValue(int taskID, int ditIdx, int line)
	{
		if ( SetControlPrevValueDelegateRef != null )
		{
			SetControlPrevValueDelegateRef(taskID, ditIdx, line);
		}
	}

	public static void RegisterPushDcValues(CreatePushDcValuesDelegate delegateRef)
	{
		PushDcValuesDelegateRef = delegateRef;
	}

	/// <summary>
	/// attr is a 16-bit char and isVector an int, so the caller passes 0 or non-zero. The three
	/// string payloads reach the handler exactly as given, nulls included.
	/// </summary>
	public static void InvokePushDcValues(int taskID, int dcValId, [MarshalAs(UnmanagedType.U2)] char attr, int isVector, string displayedData, string linkedData, string linkedFldNulls)
	{
		if ( PushDcValuesDelegateRef != null )
		{
			PushDcValuesDelegateRef(taskID, dcValId, attr, isVector, displayedData, linkedData, linkedFldNulls);
		}
	}

	public static void RegisterRefreshFormPropsWithExpressions(CreateRefreshFormPropsWithExpressionsDelegate delegateRef)
	{
		RefreshFormPropsWithExpressionsDelegateRef = delegateRef;
	}

	/// <summary>
	/// Only the task ID is passed, and the refresh itself happens entirely in the handler.
	/// </summary>
	public static void InvokeRefreshFormPropsWithExpressions(int taskID)
	{
		if ( RefreshFormPropsWithExpressionsDelegateRef != null )
		{
			RefreshFormPropsWithExpressionsDelegateRef(taskID);
		}
	}

	public static void RegisterRefreshControlPropsWithExpressions(CreateRefreshControlPropsWithExpressionsDelegate delegateRef)
	{
		RefreshControlPropsWithExpressionsDelegateRef = delegateRef;
	}

	/// <summary>
	/// Works like the form-level refresh above but narrowed to one control through ditIdx.
	/// </summary>
	public static void InvokeRefreshControlPropsWithExpressions(int taskID, int ditIdx)
	{
		if ( RefreshControlPropsWithExpressionsDelegateRef != null )
		{
			RefreshControlPropsWithExpressionsDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterExecuteMnemonic(CreateExecuteMnemonicDelegate delegateRef)
	{
		ExecuteMnemonicDelegateRef = delegateRef;
	}

	/// <summary>
	/// keycode is a plain int that this file never maps to a key.
	/// </summary>
	public static void InvokeExecuteMnemonic(int taskID, int keycode)
	{
		if ( ExecuteMnemonicDelegateRef != null )
		{
			ExecuteMnemonicDelegateRef(taskID, keycode);
		}
	}

	public static void RegisterSetDCValIdOnControl(CreateSetDCValIdOnControlDelegate delegateRef)
	{
		SetDCValIdOnControlDelegateRef = delegateRef;
	}

	/// <summary>
	/// refreshControl is forwarded as a one-byte bool after the three ints, in the order the
	/// delegate declares.
	/// </summary>
	public static void InvokeSetDCValIdOnControl(int taskID, int ditIdx, int dcValId, [MarshalAs(UnmanagedType.I1)] bool refreshControl)
	{
		if ( SetDCValIdOnControlDelegateRef != null )
		{
			SetDCValIdOnControlDelegateRef(taskID, ditIdx, dcValId, refreshControl);
		}
	}

	public static void RegisterGetNumberOfRowsInTable(CreateGetNumberOfRowsInTableDelegate delegateRef)
	{
		GetNumberOfRowsInTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 when no handler is registered. A loop bounded by this count then runs zero times,
	/// exactly as for a truly empty table, so the two cases cannot be told apart from the value.
	/// </summary>
	public static int InvokeGetNumberOfRowsInTable(int taskID)
	{
		int retVal = 0;
		if ( GetNumberOfRowsInTableDelegateRef != null )
		{
			retVal = GetNumberOfRowsInTableDelegateRef(taskID);
		}
		return retVal;
	}

	public static void RegisterSetNumberOfRowsInTable(SetNumberOfRowsInTableDelegate delegateRef)
	{
		SetNumberOfRowsInTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// count is forwarded unchecked, so a zero or negative value reaches the handler as given.
	/// </summary>
	public static void InvokeSetNumberOfRowsInTable(int taskID, int count)
	{
		if ( SetNumberOfRowsInTableDelegateRef != null )
		{
			SetNumberOfRowsInTableDelegateRef(taskID, count);
		}
	}

	public static void RegisterGetHiddenRowsCountInTable(GetHiddenRowsCountInTableDelegate delegateRef)
	{
		GetHiddenRowsCountInTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// Has the same 0 fallback as the row count, so a caller computing visible rows as total minus
	/// hidden gets 0 - 0 = 0 when neither handler is registered.
	/// </summary>
	public static int InvokeGetHiddenRowsCountInTable(int taskID)
	{
		int retVal = 0;
		if ( GetHiddenRowsCountInTableDelegateRef != null )
		{
			retVal = GetHiddenRowsCountInTableDelegateRef(taskID);
		}
		return retVal;
	}

	public static void RegisterSelectRow(SelectRowDelegate delegateRef)
	{
		SelectRowDelegateRef = delegateRef;
	}

	/// <summary>
	/// rowIdx is passed on as is; the selection is not recorded here.
	/// </summary>
	public static void InvokeSelectRow(int taskID, int rowIdx)
	{
		if ( SelectRowDelegateRef != null )
		{
			SelectRowDelegateRef(taskID, rowIdx);
		}
	}

	public static void RegisterSetMultiMarkState(SetMultiMarkStateDelegate delegateRef)
	{
		SetMultiMarkStateDelegateRef = delegateRef;
	}

	/// <summary>
	/// The mark state is forwarded as a one-byte bool for a single row per call.
	/// </summary>
	public static void InvokeSetMultiMarkState(int taskID, int rowIdx, [MarshalAs(UnmanagedType.I1)] bool isMarked)
	{
		if ( SetMultiMarkStateDelegateRef != null )
		{
			SetMultiMarkStateDelegateRef(taskID, rowIdx, isMarked);
		}
	}

	public static void RegisterSetTaskMode(CreateSetTaskModeDelegate delegateRef)
	{
		SetTaskModeDelegateRef = delegateRef;
	}

	/// <summary>
	/// mode is one 16-bit char, so the handler receives one UTF-16 code unit. It is not checked
	/// against any list of allowed values.
	/// </summary>
	public static void InvokeSetTaskMode(int taskID, [MarshalAs(UnmanagedType.U2)] char mode)
	{
		if ( SetTaskModeDelegateRef != null )
		{
			SetTaskModeDelegateRef(taskID, mode);
		}
	}

	public static void RegisterSetEmptyDataview(CreateSetEmptyDataviewDelegate delegateRef)
	{
		SetEmptyDataviewDelegateRef = delegateRef;
	}

	/// <summary>
	/// value crosses as a one-byte bool; this class keeps no copy of the empty state.
	/// </summary>
	public static void InvokeSetEmptyDataview(int taskID, [MarshalAs(UnmanagedType.I1)] bool value)
	{
		if ( SetEmptyDataviewDelegateRef != null )
		{
			SetEmptyDataviewDelegateRef(taskID, value);
		}
	}

	public static void RegisterSetActiveRowState(CreateSetActiveRowStateDelegate delegateRef)
	{
		SetActiveRowStateDelegateRef = delegateRef;
	}

	/// <summary>
	/// Uses the same shape as the empty-dataview call, a task ID and a one-byte bool, but a
	/// separate slot.
	/// </summary>
	public static void InvokeSetActiveRowState(int taskID, [MarshalAs(UnmanagedType.I1)] bool value)
	{
		if ( SetActiveRowStateDelegateRef != null )
		{
			SetActiveRowStateDelegateRef(taskID, value);
		}
	}

	public static void RegisterDataViewWasRetrieved(CreateDataViewWasRetrievedDelegate delegateRef)
	{
		DataViewWasRetrievedDelegateRef = delegateRef;
	}

	/// <summary>
	/// A pure notification carrying only the task ID, with no result returned.
	/// </summary>
	public static void InvokeDataViewWasRetrieved(int taskID)
	{
		if ( DataViewWasRetrievedDelegateRef != null )
		{
			DataViewWasRetrievedDelegateRef(taskID);
		}
	}

	public static void RegisterTaskPrefixWasExecuted(CreateTaskPrefixWasExecutedDelegate delegateRef)
	{
		TaskPrefixWasExecutedDelegateRef = delegateRef;
	}

	/// <summary>
	/// Another task-ID-only notification. If it fires before its handler is registered, it is lost.
	/// </summary>
	public static void InvokeTaskPrefixWasExecuted(int taskID)
	{
		if ( TaskPrefixWasExecutedDelegateRef != null )
		{
			TaskPrefixWasExecutedDelegateRef(taskID);
		}
	}

	public static void RegisterEvaluateOpcode(EvaluateOpcodeDelegate delegateRef)
	{
		EvaluateOpcodeRef = delegateRef;
	}

	/// <summary>
	/// expVals and size describe a block this method never reads. resVal is passed by ref so the
	/// handler can store a result pointer into the caller's variable; without a handler, resVal
	/// keeps the caller's value and 0 is returned.
	/// </summary>
	public static int InvokeEvaluateOpcode(int taskID, int opCode, IntPtr expVals, int size, ref IntPtr resVal)
        {
		int retVal = 0;
		if ( EvaluateOpcodeRef != null )
		{
			retVal = EvaluateOpcodeRef(taskID, opCode, expVals, size, ref resVal);
        }
		return retVal;
	}

	public static void RegisterConvertDNTypeToNonDNType(ConvertDNTypeToNonDNTypeDelegate delegateRef)
	{
		ConvertDNTypeToNonDNTypeDelegateRef = delegateRef;
	}

	/// <summary>
	/// Both expression pointers are passed along untouched in the order source then destination,
	/// and the int result comes from the handler or defaults to 0.
	/// </summary>
	public static int InvokeConvertDNTypeToNonDNTypeDelegate(int taskID, IntPtr srcExpVal, IntPtr destExpVal)
    {
		int retVal = 0;
		if ( ConvertDNTypeToNonDNTypeDelegateRef != null )
		{
			retVal = ConvertDNTypeToNonDNTypeDelegateRef(taskID, srcExpVal, destExpVal);
		}
		return retVal;
	}

	public static void RegisterConvertNonDNTypeToDefaultDNType(ConvertNonDNTypeToDefaultDNTypeDelegate delegateRef)
	{
		ConvertNonDNTypeToDefaultDNTypeDelegateRef = delegateRef;
	}

	/// <summary>
	/// Has the same argument order and the same 0 fallback as the DN-to-non-DN conversion above,
	/// and it uses its own separate slot.
	/// </summary>
	public static int InvokeConvertNonDNTypeToDefaultDNTypeDelegate(int taskID, IntPtr srcExpVal, IntPtr destExpVal)
    {
		int retVal = 0;
		if ( ConvertNonDNTypeToDefaultDNTypeDelegateRef != null )
		{
			retVal = ConvertNonDNTypeToDefaultDNTypeDelegateRef(taskID, srcExpVal, destExpVal);
		}
		return retVal;
	}

	public static void RegisterCreateDNMemberInfo(CreateDNMemberInfoDelegate delegateRef)
	{
		createDNMemberInfoDelegateRef = delegateRef;
	}
	
	/// <summary>
	/// objKey starts at 0 and is replaced by the handler's key, so a caller that stores the result
	/// without checking keeps 0 when nothing is registered.
	/// </summary>
	public static int InvokeCreateDNMemberInfoDelegate(int objectHandle)
    {
		int objKey = 0;
		if ( createDNMemberInfoDelegateRef != null )
		{
			objKey = createDNMemberInfoDelegateRef(objectHandle);
		}
		return objKey;
	}

	public static void RegisterRemoveDNMemberInfo(RemoveDNMemberInfoDelegate delegateRef)
	{
		RemoveDNMemberInfoRef = delegateRef;
	}
	
	/// <summary>
	/// The key is forwarded as given. Nothing here tracks which keys were issued, so an unknown or
	/// already removed key reaches the handler just the same.
	/// </summary>
	public static void InvokeRemoveDNMemberInfoDelegate(int key)
	{
		if ( RemoveDNMemberInfoRef != null )
		{
			RemoveDNMemberInfoRef(key);
		}
	}

	public static void RegisterStartTimer(StartTimerDelegate delegateRef)
	{
		StartTimerDelegateRef = delegateRef;
	}

	/// <summary>
	/// milliseconds is an int with no lower bound here, so 0 or a negative value reaches the
	/// handler unchanged. timerHdl is the value a later InvokeStopTimer must repeat.
	/// </summary>
	public static void InvokeStartTimer(double contextID, int timerHdl, int milliseconds)
    {
		if ( StartTimerDelegateRef != null )
		{
			StartTimerDelegateRef(contextID, timerHdl, milliseconds);
		}
	}

	public static void RegisterStopTimer(StopTimerDelegate delegateRef)
	{
		StopTimerDelegateRef = delegateRef;
	}

	/// <summary>
	/// Takes the same contextID and timerHdl that started the timer. With no handler, the stop is
	/// silently skipped.
	/// </summary>
	public static void InvokeStopTimer(double contextID, int timerHdl)
        {
		if ( StopTimerDelegateRef != null )
		{
			StopTimerDelegateRef(contextID, timerHdl);
		}
	}

	public static void RegisterCreateDNObjectsCollectionEntry(CreateDNObjectsCollectionEntryDelegate delegateRef)
	{
		createDNObjectsCollectionEntryRef = delegateRef;
	}

	/// <summary>
	/// Returns the key the handler creates for the given assembly hash code and type name, or 0
	/// without a handler. currentTaskDNEventsNames is passed as one unparsed string.
	/// </summary>
	public static int InvokeCreateDNObjectsCollectionEntry(int assemblyHashcode, string typeName, string currentTaskDNEventsNames)
	{
        int objKey = 0;
		if ( createDNObjectsCollectionEntryRef != null )
		{
			objKey = createDNObjectsCollectionEntryRef(assemblyHashcode, typeName, currentTaskDNEventsNames);
		}
		return objKey;
	}

	public static void RegisterUpdateDNObject(UpdateDNObjectDelegate delegateRef)
	{
		updateDNObjectRef = delegateRef;
	}

	/// <summary>
	/// srcIsExp crosses as a one-byte bool after the two keys, and the handler decides how srcKey
	/// is applied to the target entry.
	/// </summary>
	public static void InvokeUpdateDNObject(int DNObjectsCollectionKey, int srcKey, [MarshalAs(UnmanagedType.I1)] bool srcIsExp)
	{
		if ( updateDNObjectRef != null )
		{
			updateDNObjectRef(DNObjectsCollectionKey, srcKey, srcIsExp);
		}
	}

	public static void RegisterGetExceptionMessage(GetExceptionMessageDelegate delegateRef)
	{
		GetExceptionMessageRef = delegateRef;
	}

	/// <summary>
	/// Returns the handler's message, or null when none is registered, so callers must be prepared
	/// for a null string.
	/// </summary>
	public static string InvokeGetExceptionMessage()
	{
		string exceptionMessage = null;
		exceptionMessage = null;
		if ( GetExceptionMessageRef != null )
		{
			exceptionMessage = GetExceptionMessageRef();
		}
		return exceptionMessage;
	}
	
	public static void RegisterSetDNObjectNull(SetDNObjectNullDelegate delegateRef)
	{
		SetDNObjectNullRef = delegateRef;
	}

	/// <summary>
	/// A single key is forwarded; the entry itself is not touched in this class.
	/// </summary>
	public static void InvokeSetDNObjectNull(int dnObjectsCollectionKey)
	{
		if ( SetDNObjectNullRef != null )
		{
			SetDNObjectNullRef(dnObjectsCollectionKey);
		}
	}

	public static void RegisterClearDNObjectsCollectionEntries(ClearDNObjectsCollectionEntriesDelegate delegateRef)
	{
		clearDNObjectsCollectionEntriesRef = delegateRef;
	}
	
	/// <summary>
	/// The pointer and size are handed on unchanged, and a size of 0 simply reaches the handler as
	/// 0 because nothing compares it here.
	/// </summary>
	public static void InvokeClearDNObjectsCollectionEntries(IntPtr DNObjectsCollectionKeyList, int size)
	{
		if ( clearDNObjectsCollectionEntriesRef != null )
		{
			clearDNObjectsCollectionEntriesRef(DNObjectsCollectionKeyList, size);
		}
	}

	public static void RegisterRemoveDNObjectsCollectionEntries(RemoveDNObjectsCollectionEntriesDelegate delegateRef)
	{
		removeDNObjectsCollectionEntriesRef = delegateRef;
	}

	/// <summary>
	/// The extra removeEvents pointer is what distinguishes this call from the clear call above;
	/// all three values are passed as received.
	/// </summary>
	public static void InvokeRemoveDNObjectsCollectionEntries(IntPtr DNObjectsCollectionKeyList, int size,
																			IntPtr removeEvents)
	{
		if ( removeDNObjectsCollectionEntriesRef != null )
		{
			removeDNObjectsCollectionEntriesRef(DNObjectsCollectionKeyList, size, removeEvents);
		}
	}
	
	public static void RegisterCopyDNMemberInfoCollectionEntry(CopyDNMemberInfoCollectionEntryDelegate delegateRef)
	{
		copyDNMemberInfoCollectionEntryRef = delegateRef;
	}

	/// <summary>
	/// destDNMemberInfoCollectionKey is ref, so the handler writes the new key into the caller's
	/// variable. Without a handler, that variable keeps whatever the caller put there beforehand.
	/// </summary>
	public static void InvokeCopyDNMemberInfoCollectionEntry(int srcDNMemberInfoCollectionKey, ref int destDNMemberInfoCollectionKey)
	{
		if ( copyDNMemberInfoCollectionEntryRef != null )
		{
			copyDNMemberInfoCollectionEntryRef(srcDNMemberInfoCollectionKey, ref destDNMemberInfoCollectionKey);
		}
	}

	public static void RegisterAreObjectsEqual(AreObjectsEqualDelegate delegateRef)
	{
		AreObjectsEqualRef = delegateRef;
	}

	/// <summary>
	/// The local is declared without an initializer and assigned on both branches, so C# definite
	/// assignment guarantees it holds either the handler's answer or false.
	/// </summary>
	public static bool InvokeAreObjectsEqual(IntPtr ptrObjDN_1, IntPtr ptrObjDN_2)
    {
		bool areObjectsEqual;
                        
		if ( AreObjectsEqualRef != null )
		{
			areObjectsEqual = AreObjectsEqualRef(ptrObjDN_1, ptrObjDN_2);
		}
		else
		{
			areObjectsEqual = false;
		}

		return areObjectsEqual;
	}

	public static void RegisterIsDNObjectKeyValid(IsDNObjectKeyValidDelegate delegateRef)
	{
		IsDNObjectKeyValidRef = delegateRef;
	}

	/// <summary>
	/// With no handler, every key is reported invalid, so a caller that checks validity before use
	/// treats all keys as unusable until registration.
	/// </summary>
	public static bool InvokeIsDNObjectKeyValid(int key)
	{
		bool isValid;

		if ( IsDNObjectKeyValidRef != null )
		{
			isValid = IsDNObjectKeyValidRef(key);
		}
		else
		{
			isValid = false;
		}

		return isValid;
	}

	public static void RegisterTypesAreAssignable(TypesAreAssignableDelegate delegateRef)
	{
		TypesAreAssignableRef = delegateRef;
	}

	/// <summary>
	/// Returns false both when the handler says the types are not assignable and when no handler
	/// exists; the return value alone does not distinguish these.
	/// </summary>
	public static bool InvokeTypesAreAssignable(int assemblyHashCode1, string type1, int assemblyHashCode2, string type2)
    {
		bool assignableTypes;

		if ( TypesAreAssignableRef != null )
		{
			assignableTypes = TypesAreAssignableRef(assemblyHashCode1, type1, assemblyHashCode2, type2);
		}
		else
		{
			assignableTypes = false;
		}

		return assignableTypes;
	}

	public static void RegisterKeyIsAssignableFrom(KeyIsAssignableFromDelegate delegateRef)
	{
		KeyIsAssignableFromRef = delegateRef;
	}

	/// <summary>
	/// Same false fallback as InvokeTypesAreAssignable, but the first type is identified by a
	/// collection key instead of a hash code and type name.
	/// </summary>
	public static bool InvokeKeyIsAssignableFrom(int DNObjectsCollectionKey, int assemblyHashCode, string typeName)
    {
		bool assignableTypes;

		if ( KeyIsAssignableFromRef != null )
		{
			assignableTypes = KeyIsAssignableFromRef(DNObjectsCollectionKey, assemblyHashCode, typeName);
		}
		else
		{
			assignableTypes = false;
		}

		return assignableTypes;
	}

    public static void RegisterReloadMenusDelegate(ReloadMenusDelegate delegateRef)
	{
		ReloadMenusDelegateRef = delegateRef;
	}

	/// <summary>
	/// content is forwarded as one string together with the context ID and ctlIdx; no menu data is
	/// cached in this class.
	/// </summary>
	public static void ReloadMenus(double contextID, int ctlIdx, String content)
	{
		if ( ReloadMenusDelegateRef != null )
		{
			ReloadMenusDelegateRef(contextID, ctlIdx, content);
		}
	}

	public static void RegisterEvalGetMenuPath(EvalGetMenuPathDelegate delegateRef)
	{
		EvalGetMenuPathRef = delegateRef;
	}

	/// <summary>
	/// retMenuPath stays null unless a handler supplies a path, so callers must handle null.
	/// </summary>
	public static string InvokeEvalGetMenuPath(double contextID, int ctlIdx, int taskID)
    {
		string retMenuPath = null;

		retMenuPath = null;
		if ( EvalGetMenuPathRef != null )
		{
			retMenuPath = EvalGetMenuPathRef(contextID, ctlIdx, taskID);
        }
		return retMenuPath;
	}

	public static void RegisterEvalMenuCheckByName(EvalMenuCheckByNameDelegate delegateRef)
	{
		EvalMenuCheckByNameRef = delegateRef;
	}

	/// <summary>
	/// The check flag crosses as a one-byte bool, and the bool result is false whenever no handler
	/// is registered.
	/// </summary>
	public static bool InvokeEvalMenuCheckByName(int taskID, string entryName, [MarshalAs(UnmanagedType.I1)] bool check)
    {
		bool retVal;
		if ( EvalMenuCheckByNameRef != null )
		{
			retVal = EvalMenuCheckByNameRef(taskID, entryName, check);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterEvalMenuShowByName(EvalMenuShowByNameDelegate delegateRef)
	{
		EvalMenuShowByNameRef = delegateRef;
	}

	/// <summary>
	/// Works like the check-by-name call: a task ID, entry name and one flag, with false as the
	/// fallback result.
	/// </summary>
	public static bool InvokeEvalMenuShowByName(int taskID, string entryName, [MarshalAs(UnmanagedType.I1)] bool show)
    {
		bool retVal;
		if ( EvalMenuShowByNameRef != null )
		{
			retVal = EvalMenuShowByNameRef(taskID, entryName, show);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterEvalMenuEnableByName(EvalMenuEnableByNameDelegate delegateRef)
	{
		EvalMenuEnableByNameRef = delegateRef;
	}

	/// <summary>
	/// The third member of the by-name trio. Each of check, show and enable has its own slot and
	/// must be registered separately.
	/// </summary>
	public static bool InvokeEvalMenuEnableByName(int taskID, string entryName, [MarshalAs(UnmanagedType.I1)] bool enable)
    {
		bool retVal;
		if ( EvalMenuEnableByNameRef != null )
		{
			retVal = EvalMenuEnableByNameRef(taskID, entryName, enable);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	
	public static void RegisterEvalGetMenuIdx(EvalGetMenuIdxDelegate delegateRef)
	{
		EvalGetMenuIdxRef = delegateRef;
	}

	/// <summary>
	/// Falls back to 0 rather than a negative value, so with no handler the result matches a
	/// handler that reports index 0.
	/// </summary>
	public static int InvokeEvalGetMenuIdx(double contextID, int ctlIdx, string entryName, [MarshalAs(UnmanagedType.I1)] bool isPublic)
	{
		int retVal;
		if ( EvalGetMenuIdxRef != null )
		{
			retVal = EvalGetMenuIdxRef(contextID, ctlIdx, entryName, isPublic);
		}
		else
		{
			retVal = 0;
		}
		return retVal;
	}
    
	public static void RegisterEvalMenuAdd(EvalMenuAddDelegate delegateRef)
	{
		EvalMenuAddRef = delegateRef;
	}

	/// <summary>
	/// menuIndex and menuPath are forwarded unchecked, and the bool result is false whenever no
	/// handler exists.
	/// </summary>
	public static bool InvokeEvalMenuAdd(double contextID, int ctlIdx, int taskID, int menuIndex, string menuPath)
    {
		bool retVal;
		if ( EvalMenuAddRef != null )
		{
			retVal = EvalMenuAddRef(contextID, ctlIdx, taskID, menuIndex, menuPath);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterEvalMenuRemove(EvalMenuRemoveDelegate delegateRef)
	{
		EvalMenuRemoveRef = delegateRef;
	}

	/// <summary>
	/// Takes the same argument list as the add call, but through a separate slot and delegate type.
	/// </summary>
	public static bool InvokeEvalMenuRemove(double contextID, int ctlIdx, int taskID, int menuIndex, string menuPath)
    {
		bool retVal;
		if ( EvalMenuRemoveRef != null )
		{
			retVal = EvalMenuRemoveRef(contextID, ctlIdx, taskID, menuIndex, menuPath);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterEvalMenuReset(EvalMenuResetDelegate delegateRef)
	{
		EvalMenuResetRef = delegateRef;
	}

	/// <summary>
	/// The bool result comes from the handler; without a handler it is false.
	/// </summary>
	public static bool InvokeEvalMenuReset(double contextID, int ctlIdx, int taskID)
    {
		bool retVal;
		if ( EvalMenuResetRef != null )
		{
			retVal = EvalMenuResetRef(contextID, ctlIdx, taskID);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterEvalMenuSetName(EvalMenuSetNameDelegate delegateRef)
	{
		EvalMenuSetNameRef = delegateRef;
	}

	/// <summary>
	/// Unlike the other by-name calls, the third argument is text rather than a flag. Both strings
	/// are forwarded unchanged.
	/// </summary>
	public static bool InvokeEvalMenuSetName(int taskID, string entryName, string entryText)
	{
		bool retVal;
		if ( EvalMenuSetNameRef != null )
		{
			retVal = EvalMenuSetNameRef(taskID, entryName, entryText);
		}
		else
		{
			retVal = false;
		}

		return retVal;
	}

	public static void RegisterRefreshMenusText(RefreshMenusTextDelegate delegateRef)
	{
		RefreshMenusTextRef = delegateRef;
	}

	/// <summary>
	/// Only the context ID is sent, and the menu text itself comes from the handler's side.
	/// </summary>
	public static void InvokeRefreshMenusText(double contextID)
	{
		if ( RefreshMenusTextRef != null )
		{
			RefreshMenusTextRef(contextID);
        }
	}

	public static void RegisterSetColumnSortMark(SetColumnSortMarkDelegate delegateRef)
	{
		SetColumnSortMarkRef = delegateRef;
	}

	/// <summary>
	/// direction is a plain int that is not range-checked here, so any value reaches the handler.
	/// </summary>
	public static void InvokeSetColumnSortMark(int taskID, int ditIdx, int direction)
	{
		if ( SetColumnSortMarkRef != null )
		{
			SetColumnSortMarkRef(taskID, ditIdx, direction);
		}
	}

	public static void RegisterExecuteMenuForKeyboard(ExecuteMenuForKeyboardDelegate delegateRef)
	{
		ExecuteMenuForKeyboardRef = delegateRef;
	}

	/// <summary>
	/// keyCode and modifierCode are passed as two separate ints. A false result means either the
	/// handler declined or no handler is registered.
	/// </summary>
	public static bool InvokeExecuteMenuForKeyboard(int taskID, int keyCode, int modifierCode)
    {
		bool retVal;
		if ( ExecuteMenuForKeyboardRef != null )
		{
			retVal = ExecuteMenuForKeyboardRef(taskID, keyCode, modifierCode);
		}
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterRefreshPulldownMenuActions(RefreshPulldownMenuActionsDelegate delegateRef)
	{
		RefreshPulldownMenuActionsRef = delegateRef;
	}

	/// <summary>
	/// A task-ID-only notification with no result returned.
	/// </summary>
	public static void InvokeRefreshPulldownMenuActions(int taskID)
	{
		if ( RefreshPulldownMenuActionsRef != null )
		{
			RefreshPulldownMenuActionsRef(taskID);
		}
	}

	public static void RegisterShowContextMenu(ShowContextMenuDelegate delegateRef)
	{
		ShowContextMenuRef = delegateRef;
	}

	/// <summary>
	/// left and top are screen-style coordinates passed as ints with no clamping, followed by line.
	/// </summary>
	public static void InvokeShowContextMenu(int taskID, int ditIdx, int left, int top, int line)
	{
		if ( ShowContextMenuRef != null )
		{
			ShowContextMenuRef(taskID, ditIdx, left, top, line);
		}
	}

	public static void RegisterRefreshFormUI(RefreshFormUIDelegate delegateRef)
	{
		RefreshFormUIRef = delegateRef;
	}

	/// <summary>
	/// zoomPercent is forwarded as an int without scaling, so 150 reaches the handler as 150, not
	/// as 1.5.
	/// </summary>
	public static void InvokeRefreshFormUI(int taskID, int zoomPercent)
	{
		if ( RefreshFormUIRef != null )
		{
			RefreshFormUIRef(taskID, zoomPercent);
		}
	}



	public static void RegisterIsWideAllowed(IsWideAllowedDelegate delegateRef)
	{
		IsWideAllowedDelegateRef = delegateRef;
	}

	/// <summary>
	/// Here the local starts as false instead of being set in an else branch; the effect is the
	/// same, and false is returned without a handler.
	/// </summary>
	public static bool InvokeIsWideAllowed(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsWideAllowedDelegateRef != null )
		{
			retVal = IsWideAllowedDelegateRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterClearStatusBar(ClearStatusBarDelegate delegateRef)
	{
		ClearStatusBarRef = delegateRef;
	}

	/// <summary>
	/// paneIdx and the error flag are forwarded unchanged. Clearing and updating the status bar use
	/// two separate slots.
	/// </summary>
	public static void InvokeClearStatusBar(int taskID, int paneIdx, [MarshalAs(UnmanagedType.I1)] bool errorOccured)
	{
		if ( ClearStatusBarRef != null )
		{
			ClearStatusBarRef(taskID, paneIdx, errorOccured);
		}
	}

	public static void RegisterUpdateStatusBar(UpdateStatusBarDelegate delegateRef)
	{
		UpdateStatusBarRef = delegateRef;
	}

	/// <summary>
	/// Six arguments, including two one-byte bools for the beep and error flags, are forwarded in
	/// declaration order, and the message string is not stored here.
	/// </summary>
	public static void InvokeUpdateStatusBar(double contextID, int taskID, int paneIdx, String strInfo, [MarshalAs(UnmanagedType.I1)] bool soundBeep, [MarshalAs(UnmanagedType.I1)] bool errorOccured)
	{
		if ( UpdateStatusBarRef != null )
		{
			UpdateStatusBarRef(contextID, taskID, paneIdx, strInfo, soundBeep, errorOccured);
		}
	}

	public static void RegisterOnWide(OnWideDelegate delegateRef)
	{
		OnWideDelegateRef = delegateRef;
	}

	/// <summary>
	/// forceClose crosses as a one-byte bool, and the result defaults to false when nothing is
	/// registered.
	/// </summary>
	public static bool InvokeOnWide(int taskID, [MarshalAs(UnmanagedType.I1)] bool forceClose)
    {
		bool retVal = false;
        if ( OnWideDelegateRef != null )
		{
			retVal = OnWideDelegateRef(taskID, forceClose);
		}
		return retVal;
	}

	public static void RegisterAutoWideModeCheck(AutoWideModeCheckDelegate delegateRef)
	{
		AutoWideModeDelegateRef = delegateRef;
	}

	/// <summary>
	/// actionCode is forwarded as is, and no result comes back to the caller.
	/// </summary>
	public static void InvokeAutoWideModeCheck(int taskID, int ditIdx, int actionCode)
	{
		if ( AutoWideModeDelegateRef != null )
		{
			AutoWideModeDelegateRef(taskID, ditIdx, actionCode);
		}
	}

	public static void RegisterWasControlModifiedByUser(WasControlModifiedByUserDelegate delegateRef)
	{
		WasControlModifiedByUserDelegateRef = delegateRef;
	}

	/// <summary>
	/// Returns false without a handler, so an unregistered caller sees every control as unmodified.
	/// </summary>
	public static bool InvokeWasControlModifiedByUser(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( WasControlModifiedByUserDelegateRef != null )
		{
			retVal = WasControlModifiedByUserDelegateRef(taskID, ditIdx);
		}
        return retVal;
	}

	public static void RegisterOpenFormDesigner(OpenFormDesignerDelegate delegateRef)
	{
		OpenFormDesignerDelegateRef = delegateRef;
	}

	/// <summary>
	/// adminMode crosses as a one-byte bool, and false is returned when no handler is registered.
	/// </summary>
	public static bool InvokeOpenFormDesigner(int taskID, [MarshalAs(UnmanagedType.I1)] bool adminMode)
    {
		bool retVal = false;
        if ( OpenFormDesignerDelegateRef != null )
		{
			retVal = OpenFormDesignerDelegateRef(taskID, adminMode);
		}
		return retVal;
	}

	public static void RegisterValidateAndGetControlValue(ValidateAndGetControlValueDelegate delegateRef)
	{
		ValidateAndGetControlValueDelegateRef = delegateRef;
	}

	/// <summary>
	/// XMLVal and isNull are both ref, so the handler returns the value and the null flag through
	/// the caller's variables while the int return carries a separate result. Without a handler,
	/// both variables keep their prior contents and 0 is returned.
	/// </summary>
	public static int InvokeValidateAndGetControlValue(int taskID, int ditIdx, ref string XMLVal, ref bool isNull)
	{
		int retVal = 0;
		if ( ValidateAndGetControlValueDelegateRef != null )
		{
			retVal = ValidateAndGetControlValueDelegateRef(taskID, ditIdx, ref XMLVal, ref isNull);
		}
		return retVal;
	}

	public static void RegisterGetLinkValueFromLayer(GetLinkValueFromLayerDelegate delegateRef)
	{
		GetLinkValueFromLayerDelegateRef = delegateRef;
	}

	/// <summary>
	/// selectedIndice is passed as one string, and the link values come back as one string, or null
	/// when no handler exists.
	/// </summary>
	public static string InvokeGetLinkValueFromLayer(int taskID, int ditIdx, string selectedIndice)
	{
		string selectedLinkValues = null;
		selectedLinkValues = null;
		if ( GetLinkValueFromLayerDelegateRef != null )
		{
			selectedLinkValues = GetLinkValueFromLayerDelegateRef(taskID, ditIdx, selectedIndice);
		}
		return selectedLinkValues;
	}

	public static void RegisterGetChoiceCount(GetChoiceCountDelegate delegateRef)
	{
		GetChoiceCountDelegateRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, which reads the same as a control with no choices.
	/// </summary>
	public static int InvokeGetChoiceCount(int taskID, int ditIdx)
	{
		int retVal = 0;
		if ( GetChoiceCountDelegateRef != null )
		{
			retVal = GetChoiceCountDelegateRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterGetCurrentChoiceIndex(GetCurrentChoiceIndexDelegate delegateRef)
	{
		GetCurrentChoiceIndexDelegateRef = delegateRef;
	}

	/// <summary>
	/// The current index comes back as a string, not an int, and is null when no handler is
	/// registered.
	/// </summary>
	public static string InvokeGetCurrentChoiceIndex(int taskID, int ditIdx)
	{
		string currentChoiceIndex = null;
		currentChoiceIndex = null;
		if ( GetCurrentChoiceIndexDelegateRef != null )
		{
			currentChoiceIndex = GetCurrentChoiceIndexDelegateRef(taskID, ditIdx);
		}
		return currentChoiceIndex;
	}

	public static void RegisterGetSelectedIndices(GetSelectedIndicesDelegate delegateRef)
	{
		GetSelectedIndicesRef = delegateRef;
	}

	/// <summary>
	/// The parameter here is spelled taskId, but it is forwarded in the same first position as
	/// taskID elsewhere. The result string is null without a handler.
	/// </summary>
	public static string InvokeGetSelectedIndices(int taskId, int ditIdx)
	{
		string selectedIndices = null;
		selectedIndices = null;
		if ( GetSelectedIndicesRef != null )
		{
			selectedIndices = GetSelectedIndicesRef(taskId, ditIdx);
		}
		return selectedIndices;
	}

	public static void RegisterEnterControl(EnterControlDelegate delegateRef)
	{
		EnterControlDelegateRef = delegateRef;
	}

	/// <summary>
	/// Enter and leave notifications use separate slots; registering one does not register the
	/// other.
	/// </summary>
	public static void InvokeEnterControl(int taskID, int ditIdx)
	{
		if ( EnterControlDelegateRef != null )
		{
			EnterControlDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterLeaveControl(LeaveControlDelegate delegateRef)
	{
		LeaveControlDelegateRef = delegateRef;
	}

	/// <summary>
	/// The counterpart of the enter notification, with the same two identifiers and no result.
	/// </summary>
	public static void InvokeLeaveControl(int taskID, int ditIdx)
	{
		if ( LeaveControlDelegateRef != null )
		{
			LeaveControlDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterValidateCharacter(ValidateCharacterDeleagte delegateRef)
	{
		ValidateCharacterDelegateRef = delegateRef;
	}

	/// <summary>
	/// Without a handler the result is '\x0', the NUL character, which a caller can test for. With
	/// a handler the returned char is passed back as is; a handler returning 'Z' makes this method
	/// return 'Z'.
	/// </summary>
	public static char InvokeValidateCharacter(int taskID, [MarshalAs(UnmanagedType.U2)] char chr, int position)
	{
		char retVal = '\x0';
		if ( ValidateCharacterDelegateRef != null )
		{
			retVal = ValidateCharacterDelegateRef(taskID, chr, position);
		}
		return retVal;
	}

	public static void RegisterSetKeyboardLanguage(SetKeyboardLanguageDeleagte delegateRef)
	{
		SetKeyboardLanguageDelegateRef = delegateRef;
	}

	/// <summary>
	/// restoreLanguage crosses as a one-byte bool, and the language state itself is not held here.
	/// </summary>
	public static void InvokeSetKeyboardLanguage(int taskID, int ditIdx, [MarshalAs(UnmanagedType.I1)] bool restoreLanguage)
	{
		if ( SetKeyboardLanguageDelegateRef != null )
		{
			SetKeyboardLanguageDelegateRef(taskID, ditIdx, restoreLanguage);
		}
	}

	public static void RegisterSetSuggestedValueOfChoiceCtrl(SetSuggestedValueOfChoiceCtrlDelegate delegateRef)
	{
		SetSuggestedValueOfChoiceCtrlDelegateRef = delegateRef;
	}

	/// <summary>
	/// suggestedValue is forwarded as one string, null included.
	/// </summary>
	public static void InvokeSetSuggestedValueOfChoiceCtrl(int taskID, int ditIdx, string suggestedValue)
	{
		if ( SetSuggestedValueOfChoiceCtrlDelegateRef != null )
		{
			SetSuggestedValueOfChoiceCtrlDelegateRef(taskID, ditIdx, suggestedValue);
		}
	}

	public static void RegisterIsCaretAtTopOfTexBox(IsCaretAtTopOfTextBoxDelegate delegateRef)
	{
		IsCaretAtTopOfTextBoxDelegateRef = delegateRef;
	}
	
	/// <summary>
	/// false is the fallback, so without a handler the caret is never reported at the top.
	/// </summary>
	public static bool InvokeIsCaretAtTopOfTextBox(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsCaretAtTopOfTextBoxDelegateRef != null )
		{
			retVal = IsCaretAtTopOfTextBoxDelegateRef(taskID, ditIdx);
        }
		return retVal;
	}

	public static void RegisterIsCaretAtEndOfTexBox(IsCaretAtEndOfTextBoxDelegate delegateRef)
	{
		IsCaretAtEndOfTextBoxDelegateRef = delegateRef;
	}
	
	/// <summary>
	/// Shares the false fallback of the top-of-text check but uses its own slot.
	/// </summary>
	public static bool InvokeIsCaretAtEndOfTextBox(int taskID, int ditIdx)
	{
		bool retVal = false;
		if ( IsCaretAtEndOfTextBoxDelegateRef != null )
		{
			retVal = IsCaretAtEndOfTextBoxDelegateRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterSetCurrentEditingControl(SetCurrentEditingControlDelegate delegateRef)
	{
		SetCurrentEditingControlDelegateRef = delegateRef;
	}
	
	/// <summary>
	/// The control is identified by taskID and ditIdx only, and no record of it is kept in this
	/// class.
	/// </summary>
	public static void InvokeSetCurrentEditingControl(int taskID, int ditIdx)
	{
		if ( SetCurrentEditingControlDelegateRef != null )
		{
			SetCurrentEditingControlDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterDragSetData(DragSetDataDelegate delegateRef)
	{
		DragSetDataDelegateRef = delegateRef;
	}

	/// <summary>
	/// Setting drag data, beginning a drag and handling a drop each go to a different slot, so all
	/// three must be registered for the full sequence to reach handlers.
	/// </summary>
	public static void InvokeDragSetData(int taskID, int ditIdx, int lineNo)
	{
		if ( DragSetDataDelegateRef != null )
		{
			DragSetDataDelegateRef(taskID, ditIdx, lineNo);
		}
	}

	public static void RegisterBeginDrag(BeginDragDelegate delegateRef)
	{
		BeginDragDelegateRef = delegateRef;
	}

	/// <summary>
	/// lineNo is forwarded with the control identifiers, just as in the drag-data call.
	/// </summary>
	public static void InvokeBeginDrag(int taskID, int ditIdx, int lineNo)
	{
		if ( BeginDragDelegateRef != null )
		{
			BeginDragDelegateRef(taskID, ditIdx, lineNo);
		}
	}

	public static void RegisterHandleDrop(HandleDropDelegate delegateRef)
	{
		HandleDropDelegateRef = delegateRef;
	}

	/// <summary>
	/// The drop call takes no line number, unlike the two drag calls above.
	/// </summary>
	public static void InvokeHandleDrop(int taskID, int ditIdx)
	{
		if ( HandleDropDelegateRef != null )
		{
			HandleDropDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterLoadAssembly(InvokeLoadAssemblyDelegate delegateRef)
	{
		InvokeLoadAssemblyRef = delegateRef;
	}
	
	/// <summary>
	/// The assembly bytes are given as a pointer plus contentLength, and nothing is copied here.
	/// The memory must therefore stay valid at least while the handler runs, which happens
	/// synchronously on the caller's thread.
	/// </summary>
	public static void InvokeLoadAssembly(String assemblyName, IntPtr ptrAssemblyContents, int contentLength, [MarshalAs(UnmanagedType.I1)] bool isGuiThreadExecution)
    {
		if ( InvokeLoadAssemblyRef != null )
		{
			InvokeLoadAssemblyRef(assemblyName, ptrAssemblyContents, contentLength, isGuiThreadExecution);
		}
	}

	public static void RegisterIsAssemblyLoaded(InvokeIsAssemblyLoadedDelegate delegateRef)
	{
		InvokeIsAssemblyLoadedRef = delegateRef;
	}

	/// <summary>
	/// Returns false without a handler, so every assembly then appears not loaded.
	/// </summary>
	public static bool InvokeIsAssemblyLoaded(String assemblyName)
    {
		bool isLoaded = false;
		if ( InvokeIsAssemblyLoadedRef != null )
		{
			isLoaded = InvokeIsAssemblyLoadedRef(assemblyName);
		}
		return isLoaded;
	}

	public static void RegisterExecuteDotNetSnippet(InvokeExecuteDotNetSnippetDelegate delegateRef)
	{
		InvokeExecuteDotNetSnippetRef = delegateRef;
	}
	
	/// <summary>
	/// expValsPtr is ref, so the handler may replace the caller's pointer. The returned IntPtr is
	/// IntPtr.Zero when no handler is registered, which callers can test for.
	/// </summary>
	public static IntPtr InvokeExecuteDotNetSnippet(String assemblyName, String methodName, 
                    ref IntPtr expValsPtr, int expValsCount)
        {
		IntPtr retVal = IntPtr.Zero;
		if ( InvokeExecuteDotNetSnippetRef != null )
		{
			retVal = InvokeExecuteDotNetSnippetRef(assemblyName, methodName, ref expValsPtr, expValsCount);
        }
		return retVal;
	}

	public static void RegisterFreeMemory(InvokeFreeMemoryDelegate delegateRef)
	{
		InvokeFreeMemoryRef = delegateRef;
	}
	
	/// <summary>
	/// Hands ptr to the handler; with no handler registered nothing is freed.
	/// </summary>
	public static void InvokeFreeMemory(IntPtr ptr)
	{
		if ( InvokeFreeMemoryRef != null )
		{
			InvokeFreeMemoryRef(ptr);
		}
	}

    public static void RegisterConvertDNTypeToDefaultMagicType(InvokeConvertDNTypeToDefaultMagicTypeDelegate delegateRef)
    {
        InvokeConvertDNTypeToDefaultMagicTypeRef = delegateRef;
    }

    /// <summary>
    /// expValPtr is ref, so a handler may replace the caller's pointer with one to a converted
    /// value. Without a handler the pointer is left as it was.
    /// </summary>
    public static void InvokeConvertDNTypeToDefaultMagicType(ref IntPtr expValPtr)
    {
        if (InvokeConvertDNTypeToDefaultMagicTypeRef != null)
        {
            InvokeConvertDNTypeToDefaultMagicTypeRef(ref expValPtr);
        }
    }

    public static void RegisterUnmanagedToManagedSampleMethod(UnmanagedToManagedSampleMethodDeleagte delegateRef)
    {
        UnmanagedToManagedSampleMethodDelegateRef = delegateRef;
    }

    /// <summary>
    /// All three arguments are ref, so after the call the caller's int and both pointer variables
    /// may hold values written by the handler.
    /// </summary>
    public static void InvokeUnmanagedToManagedSampleMethod(ref int intDataRef, ref IntPtr wcStrPtr, ref IntPtr refUnmanagedSampleClass)
    {
        if (UnmanagedToManagedSampleMethodDelegateRef != null)
        {
            UnmanagedToManagedSampleMethodDelegateRef(ref intDataRef, ref wcStrPtr, ref refUnmanagedSampleClass);
        }
    }

    public static void RegisterFreeAllocatedMemory(FreeAllocatedMemoryDeleagte delegateRef)
    {
        FreeAllocatedMemoryDelegateRef = delegateRef;
    }

    /// <summary>
    /// dataPtr is ref, so the handler can, for example, set the caller's pointer to IntPtr.Zero
    /// after freeing it; without a handler the pointer keeps its old value.
    /// </summary>
    public static void InvokeFreeAllocatedMemory(ref IntPtr dataPtr)
    {
        if (FreeAllocatedMemoryDelegateRef != null)
        {
            FreeAllocatedMemoryDelegateRef(ref dataPtr);
        }
    }

	public static void RegisterClearTable(ClearTableDelegate delegateRef)
	{
		ClearTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// A task-ID-only request; clearing happens entirely in the handler.
	/// </summary>
	public static void InvokeClearTable(int taskID)
	{
		if ( ClearTableDelegateRef != null )
		{
			ClearTableDelegateRef(taskID);
		}
	}

	public static void RegisterRefreshTable(RefreshTableDelegate delegateRef)
	{
		RefreshTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// refreshAllRows crosses as a one-byte bool, so the same call covers both a full and a partial
	/// refresh.
	/// </summary>
	public static void InvokeRefreshTable(int taskID, [MarshalAs(UnmanagedType.I1)] bool refreshAllRows)
	{
		if ( RefreshTableDelegateRef != null )
		{
			RefreshTableDelegateRef(taskID, refreshAllRows);
		}
	}

	public static void RegisterSuspendPaint(SuspendPaintDelegate delegateRef)
	{
		SuspendPaintDelegateRef = delegateRef;
	}

	/// <summary>
	/// Suspend and resume paint are separate slots, and nothing here counts nested calls; balancing
	/// them is up to callers and handlers.
	/// </summary>
	public static void InvokeSuspendPaint(int taskID, int ditIdx)
	{
		if ( SuspendPaintDelegateRef != null )
		{
			SuspendPaintDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterResumePaint(ResumePaintDelegate delegateRef)
	{
		ResumePaintDelegateRef = delegateRef;
	}

	/// <summary>
	/// Forwards the same taskID and ditIdx pair as the suspend call.
	/// </summary>
	public static void InvokeResumePaint(int taskID, int ditIdx)
	{
		if ( ResumePaintDelegateRef != null )
		{
			ResumePaintDelegateRef(taskID, ditIdx);
		}
	}

	public static void RegisterScrollTable(ScrollTableDelegate delegateRef)
	{
		ScrollTableDelegateRef = delegateRef;
	}

	/// <summary>
	/// rowStart and rowsToRemove are forwarded unchecked, so a rowsToRemove of 0 still reaches the
	/// handler. The two trailing flags cross as one-byte bools.
	/// </summary>
	public static void InvokeScrollTable(int taskID, int rowStart, int rowsToRemove, [MarshalAs(UnmanagedType.I1)] bool scrollAlternateColor, [MarshalAs(UnmanagedType.I1)] bool manipulateEditors)
	{
		if ( ScrollTableDelegateRef != null )
		{
			ScrollTableDelegateRef(taskID, rowStart, rowsToRemove, scrollAlternateColor, manipulateEditors);
		}
	}

	public static void RegisterSetVScrollThumbPos(SetVScrollThumbPosDelegate delegateRef)
	{
		SetVScrollThumbPosDelegateRef = delegateRef;
	}

	/// <summary>
	/// index is forwarded as the thumb position without checks against any maximum.
	/// </summary>
	public static void InvokeSetVScrollThumbPos(int taskID, int index)
	{
		if ( SetVScrollThumbPosDelegateRef != null )
		{
			SetVScrollThumbPosDelegateRef(taskID, index);
		}
	}

	public static void RegisterSetTableVScrollByRowNum(SetVScrollByRowNumDelegate delegateRef)
	{
		SetVScrollByRowNumDelegateRef = delegateRef;
	}

	/// <summary>
	/// Only the task ID is passed; the handler works out the position itself.
	/// </summary>
	public static void InvokeSetTableVScrollByRowNum(int taskID)
	{
		if ( SetVScrollByRowNumDelegateRef != null )
		{
			SetVScrollByRowNumDelegateRef(taskID);
		}
	}

	public static void RegisterSetVScrollPageSize(SetVScrollPageSizeDelegate delegateRef)
	{
		SetVScrollPageSizeDelegateRef = delegateRef;
	}

	/// <summary>
	/// The value named pageSize here fills the parameter that the delegate names index.
	/// </summary>
	public static void InvokeSetVScrollPageSize(int taskID, int pageSize)
	{
		if ( SetVScrollPageSizeDelegateRef != null )
		{
			SetVScrollPageSizeDelegateRef(taskID, pageSize);
		}
	}

	public static void RegisterSetMaxVScrollValue(SetMaxVScrollValueDelegate delegateRef)
	{
		SetMaxVScrollValueDelegateRef = delegateRef;
	}

	/// <summary>
	/// count becomes the handler's maximum scroll value and is not checked against the row count.
	/// </summary>
	public static void InvokeSetMaxVScrollValue(int taskID, int count)
	{
		if ( SetMaxVScrollValueDelegateRef != null )
		{
			SetMaxVScrollValueDelegateRef(taskID, count);
		}
	}

	public static void RegisterOnRuntimeReset(OnRuntimeResetDelegate delegateRef)
	{
		OnRuntimeResetRef = delegateRef;
	}

	/// <summary>
	/// Takes no arguments and returns nothing. This class itself is not reset by it; every
	/// registered handler stays in place.
	/// </summary>
	public static void InvokeOnRuntimeReset()
	{
		if ( OnRuntimeResetRef != null )
		{
			OnRuntimeResetRef();
		}
	}

	public static void RegisterOnContextCreation(OnContextCreationDelegate delegateRef)
	{
		OnContextCreationRef = delegateRef;
	}

	/// <summary>
	/// contextID and the one-byte isClientContext flag go to the creation handler, and no list of
	/// contexts is kept here.
	/// </summary>
	public static void InvokeOnContextCreation(double contextID, [MarshalAs(UnmanagedType.I1)] bool isClientContext)
        {
		if ( OnContextCreationRef != null )
		{
			OnContextCreationRef(contextID, isClientContext);
		}
	}

	public static void RegisterOnContextTermination(OnContextTerminationDelegate delegateRef)
	{
		OnContextTerminationRef = delegateRef;
	}

	/// <summary>
	/// Termination, creation and kill each have a separate slot with the same argument shape.
	/// </summary>
	public static void InvokeOnContextTermination(double contextID, [MarshalAs(UnmanagedType.I1)] bool isClientContext)
     {
		if ( OnContextTerminationRef != null )
		{
			OnContextTerminationRef(contextID, isClientContext);
		}
	}

	public static void RegisterOnContextKill(OnContextKillDelegate delegateRef)
	{
		OnContextKillRef = delegateRef;
	}

	/// <summary>
	/// The method name reads OnContexKill while the field and delegate read OnContextKill; callers
	/// must use the method name exactly as spelled.
	/// </summary>
	public static void InvokeOnContexKill(double contextID, [MarshalAs(UnmanagedType.I1)] bool isClientContext)
        {
		if ( OnContextKillRef != null )
		{
			OnContextKillRef(contextID, isClientContext);
		}
	}
    
	public static void RegisterSetCurrentContextID(SetCurrentContextIDDelegate delegateRef)
	{
		SetCurrentContextIDRef = delegateRef;
	}

	/// <summary>
	/// The ID is passed on and not stored here, so this class has no notion of a current context
	/// itself.
	/// </summary>
	public static void InvokeSetCurrentContextID(double contextID)
	{
		if ( SetCurrentContextIDRef != null )
		{
			SetCurrentContextIDRef(contextID);
		}
	}

	public static void RegisterInitMainProgramFormForParallelContext(InitMainProgramFormForParallelContextDelegate delegateRef)
	{
		OnInitMainProgramFormForParallelContextRef = delegateRef;
	}

	/// <summary>
	/// A task-ID-only notification paired with the close call below.
	/// </summary>
	public static void InvokeInitMainProgramFormForParallelContext(int taskID)
	{
		if ( OnInitMainProgramFormForParallelContextRef != null )
		{
			OnInitMainProgramFormForParallelContextRef(taskID);
		}
	}

	public static void RegisterCloseMainProgramFormForParallelContext(CloseMainProgramFormForParallelContextDelegate delegateRef)
	{
		OnCloseMainProgramFormForParallelContextRef = delegateRef;
	}

	/// <summary>
	/// isLastMDICtx is ref and uses default bool marshaling. Without a handler, the caller's
	/// variable keeps its incoming value, so a caller that preset it to false still reads false.
	/// </summary>
	public static void InvokeCloseMainProgramFormForParallelContext(int taskID, ref bool isLastMDICtx)
    {
		if ( OnCloseMainProgramFormForParallelContextRef != null )
		{
			OnCloseMainProgramFormForParallelContextRef(taskID, ref isLastMDICtx);
		}
	}

	public static void RegisterIsGuiThread(IsGuiThreadDelegate delegateRef)
	{
		IsGuiThreadRef = delegateRef;
	}

	/// <summary>
	/// Returns false without a handler, so before registration every thread, including the GUI
	/// thread, is reported as not the GUI thread.
	/// </summary>
	public static bool InvokeIsGuiThread()
    {
		bool retVal = false;
		if ( IsGuiThreadRef != null )
		{
			retVal = IsGuiThreadRef();
        }
		return retVal;
	}

	public static void RegisterMarkWorkThread(MarkWorkThreadDelegate delegateRef)
	{
		MarkWorkThreadRef = delegateRef;
	}

	/// <summary>
	/// Takes no arguments and returns nothing; any marking is kept by the handler.
	/// </summary>
	public static void InvokeMarkWorkThread()
	{
		if ( MarkWorkThreadRef != null )
		{
			MarkWorkThreadRef();
		}
	}

	public static void RegisterGetFileOpenDialog(GetFileOpenDialogDelegate delegateRef)
	{
		GetFileOpenDialogRef = delegateRef;
	}

	/// <summary>
	/// The two flags are one-byte bools and the four strings go through unchanged. The result is
	/// null without a handler, which a caller cannot tell from a handler that returns null.
	/// </summary>
	public static string InvokeGetFileOpenDialog(string caption, string initialDir,
												string fileName, string filterString, 
												[MarshalAs(UnmanagedType.I1)] bool checkExist, 
												[MarshalAs(UnmanagedType.I1)] bool multiSelect)
    {
		string selectedFiles = null;
		selectedFiles = null;
		if ( GetFileOpenDialogRef != null )
		{
			selectedFiles = GetFileOpenDialogRef(caption, initialDir, fileName, filterString, checkExist, multiSelect);
		}
		return selectedFiles;
	}

	public static void RegisterGetChoiceControlItemsList(GetChoiceControlItemsListDelegate delegateRef)
	{
		GetChoiceControlItemsListRef = delegateRef;
	}

	/// <summary>
	/// Returns the items list as one string, or null when no handler is registered.
	/// </summary>
	public static string InvokeGetChoiceControlItemsList(int taskID, int ditIdx)
	{
		string choiceItemsList = null;
		choiceItemsList = null;
		if ( GetChoiceControlItemsListRef!= null )
		{
			choiceItemsList = GetChoiceControlItemsListRef(taskID, ditIdx);
		}
		return choiceItemsList;
	}

	public static void RegisterGetChoiceControlDisplayList(GetChoiceControlDisplayListDelegate delegateRef)
	{
		GetChoiceControlDisplayListRef = delegateRef;
	}

	/// <summary>
	/// The display list is the companion of the items list and uses its own slot, again with a null
	/// fallback.
	/// </summary>
	public static string InvokeGetChoiceControlDisplayList(int taskID, int ditIdx)
	{
		string choiceDisplayList = null;
		choiceDisplayList = null;
		if ( GetChoiceControlDisplayListRef != null )
		{
			choiceDisplayList = GetChoiceControlDisplayListRef(taskID, ditIdx);
		}
		return choiceDisplayList;
	}

	public static void RegisterInvokeOS(InvokeOSDelegate delegateRef)
	{
		InvokeOSRef = delegateRef;
	}

	/// <summary>
	/// Starts at -1 rather than 0, so without a handler the caller sees -1 while errMsg and
	/// exitCode keep their prior values. For example, with exitCode preset to 0, an unregistered
	/// call returns -1 and leaves exitCode at 0.
	/// </summary>
	public static int InvokeInvokeOS(string osCommand, [MarshalAs(UnmanagedType.I1)] bool wait, [MarshalAs(UnmanagedType.I1)] bool blockUI,
                                    int show, ref string errMsg, ref int exitCode)
    {
		int retVal = -1;
		if ( InvokeOSRef != null )
		{
			retVal = InvokeOSRef(osCommand, wait, blockUI, show, ref errMsg, ref exitCode);
		}
		return retVal;
	}

	public static void RegisterIsRefreshWhenHidden(IsRefreshWhenHiddenDelegate delegateRef)
	{
		IsRefreshWhenHiddenRef = delegateRef;
	}

	/// <summary>
	/// Falls back to false like the other per-control queries that follow.
	/// </summary>
	public static bool InvokeIsRefreshWhenHidden(int taskID, int ditIdx)
	{
		bool retVal = false;
		if ( IsRefreshWhenHiddenRef != null )
		{
			retVal = IsRefreshWhenHiddenRef(taskID, ditIdx);
        }
		return retVal;
	}

	public static void RegisterIsPasteAllowed(IsPasteAllowedDelegate delegateRef)
	{
		IsPasteAllowedRef = delegateRef;
	}

	/// <summary>
	/// Without a handler, paste is reported as not allowed.
	/// </summary>
	public static bool InvokeIsPasteAllowed(int taskID, int ditIdx)
	{
		bool retVal = false;
		if ( IsPasteAllowedRef != null )
		{
			retVal = IsPasteAllowedRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterHasIndent(HasIndentDelegate delegateRef)
	{
		HasIndentRef = delegateRef;
	}

	/// <summary>
	/// false is returned both for no indent and for no handler.
	/// </summary>
	public static bool InvokeHasIndent(int taskID, int ditIdx)
	{
		bool retVal = false;
		if ( HasIndentRef != null )
		{
			retVal = HasIndentRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterIsVisible(IsVisibleDelegate delegateRef)
	{
		IsVisibleRef = delegateRef;
	}

	/// <summary>
	/// Without a handler every control reads as not visible, which may cause callers to skip work
	/// for it.
	/// </summary>
	public static bool InvokeIsVisible(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsVisibleRef != null )
		{
			retVal = IsVisibleRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterIsParkable(IsParkableDelegate delegateRef)
	{
		IsParkableRef = delegateRef;
	}

	/// <summary>
	/// Without a handler no control is reported parkable.
	/// </summary>
	public static bool InvokeIsParkable(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsParkableRef != null )
		{
			retVal = IsParkableRef(taskID, ditIdx);
		}
		return retVal;
	}

	public static void RegisterIsColumnSortable(IsColumnSortableDelegate delegateRef)
	{
		IsColumnSortableRef = delegateRef;
	}

	/// <summary>
	/// isOrphan crosses as a one-byte bool as a third argument, and false is returned when no
	/// handler is registered.
	/// </summary>
	public static bool InvokeIsColumnSortable(int taskID, int ditIdx, [MarshalAs(UnmanagedType.I1)] bool isOrphan)
    {
		bool retVal = false;
		if ( IsColumnSortableRef != null )
		{
			retVal = IsColumnSortableRef(taskID, ditIdx, isOrphan);
		}
        return retVal;
	}

	public static void RegisterIsEnabled(IsEnabledDelegate delegateRef)
	{
		IsEnabledRef = delegateRef;
	}

	/// <summary>
	/// Without a handler every control reads as disabled.
	/// </summary>
	public static bool InvokeIsEnabled(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsEnabledRef != null )
		{
			retVal = IsEnabledRef(taskID, ditIdx);
        }
		return retVal;
	}

	public static void RegisterComputeAndRefreshControlValue(ComputeAndRefreshControlValueDelegate delegateRef)
	{
		ComputeAndRefreshControlValueRef = delegateRef;
	}

	/// <summary>
	/// Returns nothing, and the computed value stays on the handler's side.
	/// </summary>
	public static void InvokeComputeAndRefreshControlValue(int taskID, int ditIdx)
	{
		if ( ComputeAndRefreshControlValueRef != null )
		{
			ComputeAndRefreshControlValueRef(taskID, ditIdx);
		}
	}

	public static void RegisterIsControlFocusable(IsControlFocusableDelegate delegateRef)
	{
		IsControlFocusableRef = delegateRef;
	}

	/// <summary>
	/// Without a handler no control is reported focusable.
	/// </summary>
	public static bool InvokeIsControlFocusable(int taskID, int ditIdx)
    {
		bool retVal = false;
		if ( IsControlFocusableRef != null )
		{
			retVal = IsControlFocusableRef(taskID, ditIdx);
        }
		return retVal;
	}

	public static void RegisterShowHelp(ShowHelpDelegate delegateRef)
	{
		ShowHelpRef = delegateRef;
	}

	/// <summary>
	/// ShowHelp and ShowHelpForMenu are registered separately even though they share a signature,
	/// so each needs its own call.
	/// </summary>
	public static void RegisterShowHelpForMenu(ShowHelpForMenuDelegate delegateRef)
	{
		ShowHelpForMenuRef = delegateRef;
	}

	/// <summary>
	/// Sets false in an else branch rather than by initializer, with the same result as the other
	/// bool queries.
	/// </summary>
	public static bool InvokeShowHelp(int taskID, int ditIdx)
	{
		bool retVal;
		if ( ShowHelpRef != null )
		{
			retVal = ShowHelpRef(taskID, ditIdx);
        }
		else
		{
			retVal = false;
		}
		return retVal;
	}

	/// <summary>
	/// Takes the same two ints and returns false as its fallback, but uses the menu help slot.
	/// </summary>
	public static bool InvokeShowHelpForMenu(int taskID, int ditIdx)
	{
		bool retVal;
		if ( ShowHelpForMenuRef != null )
		{
			retVal = ShowHelpForMenuRef(taskID, ditIdx);
        }
		else
		{
			retVal = false;
		}
		return retVal;
	}

	public static void RegisterCloseHelp(CloseHelpDelegate delegateRef)
	{
		CloseHelpRef = delegateRef;
	}

	/// <summary>
	/// Only the task ID is sent; closing help works whether or not help was shown through this
	/// class.
	/// </summary>
	public static void InvokeCloseHelp(int taskID)
	{
		if ( CloseHelpRef != null )
		{
			CloseHelpRef(taskID);
		}
	}

	public static void RegisterShowAuthenticationDialog(ShowAuthenticationDialogDelegate delegateRef)
	{
		ShowAuthenticationDialogRef = delegateRef;
	}
	
	/// <summary>
	/// Returns false when no handler is registered. The three strings are forwarded in the order
	/// userName, password, applicationName and are not kept in this class.
	/// </summary>
	public static bool InvokeShowAuthenticationDialog(string userName, string password, string applicationName)
    {
		bool retVal = false;
		if ( ShowAuthenticationDialogRef != null )
		{
			retVal = ShowAuthenticationDialogRef(userName, password, applicationName);
		}
		return retVal;
	}

	public static void RegisterLockTreeUpdate(LockTreeUpdateDelegate delegateRef)
	{
		LockTreeUpdateRef = delegateRef;
	}
	
	/// <summary>
	/// lockTree crosses as a one-byte bool, so locking and unlocking use the same method.
	/// </summary>
	public static void InvokeLockTreeUpdate(int taskID, [MarshalAs(UnmanagedType.I1)] bool lockTree)
	{
		if ( LockTreeUpdateRef != null )
		{
			LockTreeUpdateRef(taskID, lockTree);
		}
	}

	public static void RegisterSuspendLayout(SuspendLayoutDelegate delegateRef)
	{
		SuspendLayoutDelegateRef = delegateRef;
	}

	/// <summary>
	/// Suspend and resume layout are separate slots with no nesting count kept here.
	/// </summary>
	public static void InvokeSuspendLayout(int taskID)
	{
		if ( SuspendLayoutDelegateRef != null )
		{
			SuspendLayoutDelegateRef(taskID);
		}
	}

	public static void RegisterResumeLayout(ResumeLayoutDelegate delegateRef)
	{
		ResumeLayoutDelegateRef = delegateRef;
	}

	/// <summary>
	/// Forwards the task ID to pair with an earlier suspend; an unmatched call still reaches the
	/// handler.
	/// </summary>
	public static void InvokeResumeLayout(int taskID)
	{
		if ( ResumeLayoutDelegateRef != null )
		{
			ResumeLayoutDelegateRef(taskID);
		}
	}

	public static void RegisterCloseSplashWindow(CloseSplashWindowDelegate delegateRef)
	{
		CloseSplashWindowDelegateRef = delegateRef;
	}

	/// <summary>
	/// Takes no arguments; if it is called before registration, nothing closes.
	/// </summary>
	public static void InvokeCloseSplashWindow()
	{
		if ( CloseSplashWindowDelegateRef != null )
		{
			CloseSplashWindowDelegateRef();
		}
	}

	public static void RegisterAddTreeNode(AddTreeNodeDelegate delegateRef)
	{
		AddTreeNodeRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, so a caller treating the result as the new node's ID receives
	/// 0.
	/// </summary>
	public static int InvokeAddTreeNode(int taskID, int parentNodeId, int afterNodeId, [MarshalAs(UnmanagedType.I1)] bool addedByUser)
	{
		int retVal = 0;
		if ( AddTreeNodeRef != null )
		{
			retVal = AddTreeNodeRef(taskID, parentNodeId, afterNodeId, addedByUser);
		}
		return retVal;
	}

	public static void RegisterGetTreeNodeFirstChild(GetTreeNodeFirstChildDelegate delegateRef)
	{
		GetTreeNodeFirstChildRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, so a traversal that stops when it reads 0 ends immediately.
	/// </summary>
	public static int InvokeGetTreeNodeFirstChild(int taskID, int parentNodeId)
	{
		int retVal = 0;
		if ( GetTreeNodeFirstChildRef != null )
		{
			retVal = GetTreeNodeFirstChildRef(taskID, parentNodeId);
		}
		return retVal;
	}

	public static void RegisterGetTreeNodeNextSibling(GetTreeNodeNextSiblingDelegate delegateRef)
	{
		GetTreeNodeNextSiblingRef = delegateRef;
	}

	/// <summary>
	/// Paired with the first-child call for walking siblings, and it also returns 0 when nothing is
	/// registered.
	/// </summary>
	public static int InvokeGetTreeNodeNextSibling(int taskID, int nodeId)
    {
		int retVal = 0;
		if ( GetTreeNodeNextSiblingRef != null )
        {
			retVal = GetTreeNodeNextSiblingRef(taskID, nodeId);
        }
		return retVal;
	}

    public static void RegisterSetExpandTreeNode(SetExpandTreeNodeDelegate delegateRef)
    {
        SetExpandTreeNodeRef = delegateRef;
    }

    /// <summary>
    /// val crosses as a one-byte bool, and the same call expands or collapses the node.
    /// </summary>
    public static void InvokeSetExpandTreeNode(int taskID, int nodeId, [MarshalAs(UnmanagedType.I1)] bool val)
    {
        if (SetExpandTreeNodeRef != null)
        {
            SetExpandTreeNodeRef(taskID, nodeId, val);
        }
    }

	public static void RegisterUpdateSelectedTreeNode(UpdateSelectedTreeNodeDelegate delegateRef)
	{
		UpdateSelectedTreeNodeRef = delegateRef;
	}

	/// <summary>
	/// Unlike most bool Invoke methods here, the fallback is true, so with no handler registered
	/// the update is reported as succeeded.
	/// </summary>
	public static bool InvokeUpdateSelectedTreeNode(int taskID, int nodeId)
    {
		bool retVal = true;
		if ( UpdateSelectedTreeNodeRef != null )
		{
			retVal = UpdateSelectedTreeNodeRef(taskID, nodeId);
        }
		return retVal;
	}

	public static void RegisterGetSelectedTreeNode(GetSelectedTreeNodeDelegate delegateRef)
	{
		GetSelectedTreeNodeRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 when no handler is registered.
	/// </summary>
	public static int InvokeGetSelectedTreeNode(int taskID)
	{
		int retVal = 0;
		if ( GetSelectedTreeNodeRef != null )
		{
			retVal = GetSelectedTreeNodeRef(taskID);
		}
		return retVal;
	}

    public static void RegisterSetTreeNodeChildrenRetrieved(SetTreeNodeChildrenRetrievedDelegate delegateRef)
    {
        SetTreeNodeChildrenRetrievedRef = delegateRef;
    }

    /// <summary>
    /// val is forwarded as a one-byte bool for the given node only.
    /// </summary>
    public static void InvokeSetTreeNodeChildrenRetrieved(int taskID, int nodeId, [MarshalAs(UnmanagedType.I1)] bool val)
    {
        if (SetTreeNodeChildrenRetrievedRef != null)
        {
            SetTreeNodeChildrenRetrievedRef(taskID, nodeId, val);
        }
    }
    
    public static void RegisterGetDestTreeNodeOnMove(GetDestTreeNodeOnMoveDelegate delegateRef)
	{
		GetDestTreeNodeOnMoveRef = delegateRef;
	}

	/// <summary>
	/// nodeId is ref, so the handler can update the caller's node ID, and direction and unit are
	/// 16-bit chars. Without a handler, nodeId stays as passed and 0 is returned.
	/// </summary>
	public static int InvokeGetDestTreeNodeOnMove(int taskID, ref int nodeId, [MarshalAs(UnmanagedType.U2)] char direction, [MarshalAs(UnmanagedType.U2)] char unit)
    {
		int retVal = 0;
		if ( GetDestTreeNodeOnMoveRef != null )
		{
			retVal = GetDestTreeNodeOnMoveRef(taskID,ref nodeId, direction, unit);
		}
		return retVal;
	}

	public static void RegisterGetTreeNodeLevel(GetTreeNodeLevelDelegate delegateRef)
	{
		GetTreeNodeLevelRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, the same value a handler could return for a real level, so the
	/// two cannot be told apart.
	/// </summary>
	public static int InvokeGetTreeNodeLevel(int taskID, int nodeId)
    {
		int retVal = 0;
		if ( GetTreeNodeLevelRef != null )
		{
			retVal = GetTreeNodeLevelRef(taskID, nodeId);
        }
		return retVal;
	}

	public static void RegisterGetTreeNodeParent(GetTreeNodeParentDelegate delegateRef)
	{
		GetTreeNodeParentRef = delegateRef;
	}

	/// <summary>
	/// The parent ID comes from the handler, or 0 when no handler exists.
	/// </summary>
	public static int InvokeGetTreeNodeParent(int taskID, int nodeId)
	{
		int retVal = 0;
		if ( GetTreeNodeParentRef != null )
		{
			retVal = GetTreeNodeParentRef(taskID, nodeId);
		}
		return retVal;
	}

        public static void RegisterShowTreeTempEditor(ShowTreeTempEditorDelegate delegateRef)
	{
		ShowTreeTempEditorRef = delegateRef;
	}
	
	/// <summary>
	/// A task-ID-only request with no result returned.
	/// </summary>
	public static void InvokeShowTreeTempEditor(int taskID)
	{
		if ( ShowTreeTempEditorRef != null )
		{
			ShowTreeTempEditorRef(taskID);
                }
	}

	public static void RegisterGetNumberOfChildNodes(GetNumberOfChildNodesDelegate delegateRef)
	{
		GetNumberOfChildNodesRef = delegateRef;
	}

	/// <summary>
	/// directChildsOnly crosses as a one-byte bool, so the same call counts either direct children
	/// or all descendants, falling back to 0.
	/// </summary>
	public static int InvokeGetNumberOfChildNodes(int taskID, int nodeId, [MarshalAs(UnmanagedType.I1)] bool directChildsOnly)
    {
		int retVal = 0;
		if ( GetNumberOfChildNodesRef != null )
		{
			retVal = GetNumberOfChildNodesRef(taskID, nodeId, directChildsOnly);
        }
		return retVal;
	}

	public static void RegisterGetTreeNodeAfterDel(GetTreeNodeAfterDelDelegate delegateRef)
	{
		GetTreeNodeAfterDelRef = delegateRef;
	}

	/// <summary>
	/// gotoNextNode crosses as a one-byte bool, and the resulting node ID falls back to 0.
	/// </summary>
	public static int InvokeGetTreeNodeAfterDel(int taskID, int nodeId, [MarshalAs(UnmanagedType.I1)] bool gotoNextNode)
    {
		int retVal = 0;
		if ( GetTreeNodeAfterDelRef != null )
		{
			retVal = GetTreeNodeAfterDelRef(taskID, nodeId, gotoNextNode);
		}
		return retVal;
	}

	public static void RegisterDeleteTreeNode(DeleteTreeNodeDelegate delegateRef)
	{
		DeleteTreeNodeRef = delegateRef;
	}

	/// <summary>
	/// The deletion is forwarded only. A caller wanting the node to select afterwards would ask
	/// InvokeGetTreeNodeAfterDel, which has its own slot.
	/// </summary>
	public static void InvokeDeleteTreeNode(int taskID, int nodeId)
	{
		if ( DeleteTreeNodeRef != null )
		{
			DeleteTreeNodeRef(taskID, nodeId);
		}
	}

	public static void RegisterIsTreeNodeAncestor(IsTreeNodeAncestorDelegate delegateRef)
	{
		IsTreeNodeAncestorRef = delegateRef;
	}

	/// <summary>
	/// Without a handler no node is ever reported as an ancestor.
	/// </summary>
	public static bool InvokeIsTreeNodeAncestor(int taskID, int ancestorNodeId, int childNodeId)
    {
		bool retVal = false;
		if ( IsTreeNodeAncestorRef != null )
		{
			retVal = IsTreeNodeAncestorRef(taskID, ancestorNodeId, childNodeId);
        }
		return retVal;
	}

	public static void RegisterMoveTreeNode(MoveTreeNodeDelegate delegateRef)
	{
		MoveTreeNodeRef = delegateRef;
	}

	/// <summary>
	/// afterNodeId is forwarded with nodeId, and no check against InvokeIsTreeNodeAncestor is made
	/// here.
	/// </summary>
	public static void InvokeMoveTreeNode(int taskID, int nodeId, int afterNodeId)
	{
		if ( MoveTreeNodeRef != null )
		{
			MoveTreeNodeRef(taskID, nodeId, afterNodeId);
		}
	}

	public static void RegisterCleanTree(CleanTreeDelegate delegateRef)
	{
		CleanTreeRef = delegateRef;
	}

	/// <summary>
	/// A task-ID-only request; no tree data is kept in this class.
	/// </summary>
	public static void InvokeCleanTree(int taskID)
	{
		if ( CleanTreeRef != null )
		{
			CleanTreeRef(taskID);
		}
	}

	public static void RegisterAddAssembly(AddAssemblyDelegate delegateRef)
	{
		AddAssemblyRef = delegateRef;
	}

	/// <summary>
	/// content is one string passed to the handler; this class keeps no list of assemblies.
	/// </summary>
	public static void InvokeAddAssembly(String content)
	{
		if ( AddAssemblyRef != null )
		{
			AddAssemblyRef(content);
		}
	}

	public static void RegisterRemoveAssembly(RemoveAssemblyDelegate delegateRef)
	{
		RemoveAssemblyRef = delegateRef;
	}

	/// <summary>
	/// Assemblies are removed by hash code, while InvokeAddAssembly adds them by content string.
	/// </summary>
	public static void InvokeRemoveAssembly(int hashCode)
	{
		if ( RemoveAssemblyRef != null )
		{
			RemoveAssemblyRef(hashCode);
		}
	}

	public static void RegisterPrintPreviewSetCursor(PrintPreviewSetCursorDelegate delegateRef)
	{
		PrintPreviewSetCursorRef = delegateRef;
	}

	/// <summary>
	/// The print preview data pointer is forwarded without being read.
	/// </summary>
	public static void InvokePrintPreviewSetCursor(IntPtr printPreviewDataPtr)
	{
		if ( PrintPreviewSetCursorRef != null )
		{
			PrintPreviewSetCursorRef(printPreviewDataPtr);
		}
	}

	public static void RegisterPrintPreviewStart(PrintPreviewStartDelegate delegateRef)
	{
		PrintPreviewStartRef = delegateRef;
	}

	/// <summary>
	/// ioPtr is forwarded as received, copies is not range-checked, enablePDlg crosses as a
	/// one-byte bool, and callerWindowTaskId stays unsigned.
	/// </summary>
	public static void InvokePrintPreviewStart(double contextId, IntPtr ioPtr, int copies, [MarshalAs(UnmanagedType.I1)] bool enablePDlg, uint callerWindowTaskId)
    {
		if ( PrintPreviewStartRef != null )
		{
			PrintPreviewStartRef(contextId, ioPtr, copies, enablePDlg, callerWindowTaskId );
		}
	}

	public static void RegisterPrintPreviewUpdate(PrintPreviewUpdateDelegate delegateRef)
	{
		PrintPreviewUpdateRef = delegateRef;
	}

	/// <summary>
	/// The preview data pointer is passed on as is, and no result comes back.
	/// </summary>
	public static void InvokePrintPreviewUpdate(IntPtr prnPrevData)
	{
		if ( PrintPreviewUpdateRef != null )
		{
			PrintPreviewUpdateRef(prnPrevData);
		}
	}

	public static void RegisterCreateRichWindow(CreateRichWindowDelegate delegateRef)
	{
		CreateRichWindowRef = delegateRef;
	}

	/// <summary>
	/// Both pointers and both uint style values are forwarded as received, without inspection.
	/// </summary>
	public static void InvokeCreateRichWindow(double contextId, IntPtr ctrlPtr, IntPtr prmPtr, uint style,  uint dwExStyle)
    {
		if ( CreateRichWindowRef != null )
		{
			CreateRichWindowRef(contextId, ctrlPtr, prmPtr, style, dwExStyle);
		}
	}

	public static void RegisterPrintPreviewClose(PrintPreviewCloseDelegate delegateRef)
	{
		PrintPreviewCloseRef = delegateRef;
	}

	/// <summary>
	/// Sends the preview data pointer and a window handle together in that order.
	/// </summary>
	public static void InvokePrintPreviewClose(IntPtr printPreviewData, IntPtr hWnd)
	{
		if ( PrintPreviewCloseRef != null )
		{
			PrintPreviewCloseRef(printPreviewData, hWnd);
		}
	}

	public static void RegisterPrintPreviewGetActiveForm(PrintPreviewGetActiveFormDelegate delegateRef)
	{
		PrintPreviewGetActiveFormRef = delegateRef;
	}

	/// <summary>
	/// Returns IntPtr.Zero when no handler is registered, which callers can compare against to
	/// detect that no window was returned.
	/// </summary>
	public static IntPtr InvokePrintPreviewGetActiveForm()
	{
		IntPtr retVal;
		if ( PrintPreviewGetActiveFormRef != null )
		{
			retVal = PrintPreviewGetActiveFormRef();
		}
		else
		{
			retVal = IntPtr.Zero;
		}
		return retVal;
	}

	public static void RegisterCreateGuiWindow(CreateGuiWindowDelegate delegateRef)
	{
		CreateGuiWindowRef = delegateRef;
	}

	/// <summary>
	/// All twelve arguments are forwarded in the CreateWindowEx order. The handle falls back to
	/// IntPtr.Zero, which a caller can test to see that no window was created.
	/// </summary>
	public static IntPtr InvokeCreateGuiWindow(uint exStyle, String className, String windowName, uint style, 
				int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lParam)
	{
		IntPtr retPtr = IntPtr.Zero;
		if ( CreateGuiWindowRef != null )
		{
			retPtr = CreateGuiWindowRef(exStyle, className, windowName, style, 
							x, y, width, height, hwndParent, hMenu, hInstance, lParam);
		}
		return retPtr;
	}

	public static void RegisterDestroyGuiWindow(DestroyGuiWindowDelegate delegateRef)
	{
		DestroyGuiWindowRef = delegateRef;
	}

	/// <summary>
	/// The handle is forwarded as given, and nothing here checks whether it came from
	/// InvokeCreateGuiWindow.
	/// </summary>
	public static void InvokeDestroyGuiWindow(IntPtr hwndPtr)
	{
		if ( DestroyGuiWindowRef != null )
		{
			DestroyGuiWindowRef(hwndPtr);
		}
	}

	public static void RegisterPrintPreviewShow(PrintPreviewShowDelegate delegateRef)
	{
		PrintPreviewShowRef = delegateRef;
	}

	/// <summary>
	/// Only the window handle is passed, and there is no result.
	/// </summary>
	public static void InvokePrintPreviewShow(IntPtr hWnd)
	{
		if ( PrintPreviewShowRef != null )
		{
			PrintPreviewShowRef(hWnd);
		}
	}

	public static void RegisterShowPrintDialog(ShowPrintDialogDelegate delegateRef)
	{
		ShowPrintDialogRef = delegateRef;
	}

	/// <summary>
	/// The parameter named hWnd here fills the delegate's gpd argument, and the int result falls
	/// back to 0.
	/// </summary>
	public static int InvokeShowPrintDialog(IntPtr hWnd)
	{
		int retVal = 0;
		if ( ShowPrintDialogRef != null )
		{
			retVal = ShowPrintDialogRef(hWnd);
		}
		return retVal;
	}

	public static void RegisterInvokeUDPInGUIThread(InvokeUDPInGUIThreadDelegate delegateRef)
	{
		InvokeUDPInGUIThreadRef = delegateRef;
	}

	/// <summary>
	/// The context ID is forwarded, and the handler's int result is returned, or 0 without a
	/// handler.
	/// </summary>
	public static int InvokeInvokeUDPInGUIThread(double contextId)
    {
		int retVal = 0;
		if ( InvokeUDPInGUIThreadRef != null )
		{
			retVal = InvokeUDPInGUIThreadRef(contextId);
        }
		return retVal;
	}

	public static void RegisterEnterControlModifyHandler(EnterControlModifyHandlerDelegate delegateRef)
	{
		EnterControlModifyHandlerRef = delegateRef;
	}
	
	/// <summary>
	/// Entering and leaving the modify handler use separate slots, and nothing here checks that
	/// they are paired.
	/// </summary>
	public static void InvokeEnterControlModifyHandler(int taskID, int ditIdx)
	{
		if ( EnterControlModifyHandlerRef != null )
		{
			EnterControlModifyHandlerRef(taskID, ditIdx);
                }
	}

	public static void RegisterLeaveControlModifyHandler(LeaveControlModifyHandlerDelegate delegateRef)
	{
		LeaveControlModifyHandlerRef = delegateRef;
	}
	
	/// <summary>
	/// The counterpart of the enter call, with the same taskID and ditIdx arguments.
	/// </summary>
	public static void InvokeLeaveControlModifyHandler(int taskID, int ditIdx)
	{
		if ( LeaveControlModifyHandlerRef != null )
		{
			LeaveControlModifyHandlerRef(taskID, ditIdx);
		}
	}

	public static void RegisterInitiateLoadingDataTable(InitiateLoadingDataTableDelegate delegateRef)
	{
		InitiateLoadingDataTableRef = delegateRef;
	}

	/// <summary>
	/// Initiate and terminate loading are separate slots, and no loading state is tracked here
	/// between the two calls.
	/// </summary>
	public static void InvokeInitiateLoadingDataTable(int taskID)
	{
		if ( InitiateLoadingDataTableRef != null )
		{
			InitiateLoadingDataTableRef(taskID);
                }
	}

	public static void RegisterTerminateLoadingDataTable(TerminateLoadingDataTableDelegate delegateRef)
	{
		TerminateLoadingDataTableRef = delegateRef;
	}

	/// <summary>
	/// Forwards the task ID to end loading; it reaches the handler even if no initiate call
	/// preceded it.
	/// </summary>
	public static void InvokeTerminateLoadingDataTable(int taskID)
	{
		if ( TerminateLoadingDataTableRef != null )
		{
			TerminateLoadingDataTableRef(taskID);
		}
	}

	public static void RegisterInsertRowInDataViewControl(InsertRowInDataViewControlDelegate delegateRef)
	{
		InsertRowInDataViewControlRef = delegateRef;
	}

	/// <summary>
	/// Falls back to -1 rather than 0, so a caller can tell that no row index was produced when
	/// nothing is registered; a handler returning 4 makes the result 4.
	/// </summary>
	public static int InvokeInsertRowInDataViewControl(int taskID)
	{
		int rowIdx = -1;
		if ( InsertRowInDataViewControlRef != null )
		{
			rowIdx = InsertRowInDataViewControlRef(taskID);
		}
		return rowIdx;
	}

	public static void RegisterDeleteRowFromDataViewControl(DeleteRowFromDataViewControlDelegate delegateRef)
	{
		DeleteRowFromDataViewControlRef = delegateRef;
	}

	/// <summary>
	/// nextPosIsn and nextRowIdx are ref outputs. Without a handler, both keep the caller's values,
	/// so preset values come back unchanged.
	/// </summary>
	public static void InvokeDeleteRowFromDataViewControl(int taskID, int rowIdx, ref int nextPosIsn, ref int nextRowIdx)
	{
		if ( DeleteRowFromDataViewControlRef != null )
		{
			DeleteRowFromDataViewControlRef(taskID, rowIdx, ref nextPosIsn, ref nextRowIdx);
		}
	}

	public static void RegisterComputeAndRefreshDataViewColumnValue(ComputeAndRefreshDataViewColumnValueDelegate delegateRef)
	{
		ComputeAndRefreshDataViewColumnValueRef = delegateRef;
	}

	/// <summary>
	/// fldIdx is forwarded without checks, and no value is returned.
	/// </summary>
	public static void InvokeComputeAndRefreshDataViewColumnValue(int taskID, int fldIdx)
	{
		if ( ComputeAndRefreshDataViewColumnValueRef != null )
		{
			ComputeAndRefreshDataViewColumnValueRef(taskID, fldIdx);
		}
	}

	public static void RegisterRejectDataViewControlChanges(RejectDataViewControlChangesDelegate delegateRef)
	{
		RejectDataViewControlChangesRef = delegateRef;
	}

	/// <summary>
	/// pos and fldIdx are forwarded in that order after the task ID.
	/// </summary>
	public static void InvokeRejectDataViewControlChanges(int taskID, int pos, int fldIdx)
	{
		if ( RejectDataViewControlChangesRef != null )
		{
			RejectDataViewControlChangesRef(taskID, pos, fldIdx);
		}
	}

	public static void RegisterGetDNFieldPreviousValueKey(GetDNFieldPreviousValueKeyDelegate delegateRef)
	{
		GetDNFieldPreviousValueKeyRef = delegateRef;
	}

	/// <summary>
	/// Takes no arguments and returns the handler's key, or 0 when nothing is registered.
	/// </summary>
	public static int InvokeGetDNFieldPreviousValueKey()
	{
		int retVal = 0;
		if ( GetDNFieldPreviousValueKeyRef != null )
		{
			retVal = GetDNFieldPreviousValueKeyRef();
		}
		return retVal;
	}

	public static void RegisterContextSetFocus(ContextSetFocusDelegate delegateRef)
	{
		ContextSetFocusDelegateRef = delegateRef;
	}

	/// <summary>
	/// Returns false without a handler, so focus is then reported as not set.
	/// </summary>
	public static bool InvokeContextSetFocus(double contextID)
    {
		bool retVal = false;
		if ( ContextSetFocusDelegateRef != null )
		{
			retVal = ContextSetFocusDelegateRef(contextID);
        }
		return retVal;
	}

	public static void RegisterEvalClipWrite(EvalClipWriteDelegate delegateRef)
	{
		EvalClipWriteRef = delegateRef;
	}

	/// <summary>
	/// clipData is forwarded unchanged, and false covers both a failed write and a missing handler.
	/// </summary>
	public static bool InvokeEvalClipWrite(int taskID, string clipData)
    {
		bool retVal = false;
		if ( EvalClipWriteRef != null )
		{
			retVal = EvalClipWriteRef(taskID, clipData);
        }
		return retVal;
	}
	
	public static void RegisterEvalClipRead(EvalClipReadDelegate delegateRef)
	{
		EvalClipReadRef = delegateRef;
	}

	/// <summary>
	/// Returns the handler's clipboard text, or null when no handler exists.
	/// </summary>
	public static string InvokeEvalClipRead()
    {
		string retVal = null;
		retVal = null;
		if ( EvalClipReadRef != null )
		{
			retVal = EvalClipReadRef();
        }
		return retVal;
	}

	public static void RegisterActivateWindowFromWindowList(ActivateWindowFromWindowListDelegate delegateRef)
	{
		ActivateWindowFromWindowListRef = delegateRef;
	}

	/// <summary>
	/// nextWindow crosses as a one-byte bool, and keyBoardMappingKey is passed as a plain int.
	/// </summary>
	public static void InvokeActivateWindowFromWindowList([MarshalAs(UnmanagedType.I1)] bool nextWindow, int keyBoardMappingKey)
	{
		if ( ActivateWindowFromWindowListRef != null )
		{
			ActivateWindowFromWindowListRef(nextWindow, keyBoardMappingKey);
		}
	}

	public static void RegisterGetWindowListCount(GetWindowListCountDelegate delegateRef)
	{
		GetWindowListCountRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, which reads the same as an empty window list.
	/// </summary>
	public static int InvokeGetWindowListCount()
	{
		int retVal = 0;
		if ( GetWindowListCountRef != null )
		{
			retVal = GetWindowListCountRef();
		}
		return retVal;
	}

	public static void RegisterCloseAllWindow(CloseAllWindowDelegate delegateRef)
	{
		CloseAllWindowRef = delegateRef;
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	public static void InvokeCloseAllWindow()
	{
		if ( CloseAllWindowRef != null )
		{
			CloseAllWindowRef();
		}
	}

	public static void RegisterInvokeGuiCommangs(InvokeGuiCommangsDelegate delegateRef)
	{
		InvokeGuiCommangsRef = delegateRef;
	}

	/// <summary>
	/// The method name spells Commangs, matching its field and delegate; callers must use that
	/// exact spelling.
	/// </summary>
	public static void InvokeGuiCommangs()
	{
		if ( InvokeGuiCommangsRef != null )
		{
			InvokeGuiCommangsRef();
		}
	}

	public static void RegisterGetOpenFormsCount(InvokeGetOpenFormsCountDelegate delegateRef)
	{
		InvokeGetOpenFormsCountRef = delegateRef;
	}

	/// <summary>
	/// Returns 0 without a handler, the same as having no open forms.
	/// </summary>
	public static int InvokeGetOpenFormsCount()
    {
		int retVal = 0;
		if ( InvokeGetOpenFormsCountRef != null )
		{
			retVal = InvokeGetOpenFormsCountRef();
        }
		return retVal;
	}

	public static void RegisterOpenCounterProgressScreen(OpenCounterProgressScreenDelegate delegateRef)
	{
		OpenCounterProgressScreenRef = delegateRef;
	}

	/// <summary>
	/// The screen ID falls back to 0. That value is what a caller would then pass to the update and
	/// close calls below.
	/// </summary>
	public static int InvokeOpenCounterProgressScreen(double contextID, int taskID, string title)
    {
		int retVal;
		if ( OpenCounterProgressScreenRef != null )
		{
			retVal = OpenCounterProgressScreenRef(contextID, taskID, title);
		}
		else
		{
			retVal = 0;
		}
		return retVal;
	}

	public static void RegisterUpdateCounterProgressScreen(UpdateCounterProgressScreenDelegate delegateRef)
	{
		UpdateCounterProgressScreenRef = delegateRef;
	}

	/// <summary>
	/// screenID selects the screen opened earlier, and counter is forwarded without checks.
	/// </summary>
	public static void InvokeUpdateCounterProgressScreen(int screenID, int counter)
	{
		if ( UpdateCounterProgressScreenRef != null )
		{
			UpdateCounterProgressScreenRef(screenID, counter);
		}
	}

	public static void RegisterCloseCounterProgressScreen(CloseCounterProgressScreenDelegate delegateRef)
	{
		CloseCounterProgressScreenRef = delegateRef;
	}

	/// <summary>
	/// Closes by screen ID; an ID that was never opened still reaches the handler.
	/// </summary>
	public static void InvokeCloseCounterProgressScreen(int screenID)
	{
		if ( CloseCounterProgressScreenRef != null )
		{
			CloseCounterProgressScreenRef(screenID);
		}
	}

	public static void RegisterExecuteWSGatewayRequest(InvokeExecuteWSGatewayRequestDelegate delegateRef)
	{
		InvokeExecuteWSGatewayRequestRef = delegateRef;
	}

	/// <summary>
	/// Forwards the hash code and seven strings in declaration order and returns the handler's
	/// string, or null when no handler is registered.
	/// </summary>
	public static string InvokeExecuteWSGatewayRequest(int assemblyHashCode, string className, string methodName, string wcfEndpointElementName, string request, string createMember, string updateMember, string deleteMember)
    {
		string retVal = null;
		retVal = null;
		if ( InvokeExecuteWSGatewayRequestRef != null )
		{
			retVal = InvokeExecuteWSGatewayRequestRef(assemblyHashCode, className, methodName, wcfEndpointElementName, request, createMember, updateMember, deleteMember);
		}
		return retVal;
	}

	public static void RegisterSendChar(SendCharDelegate delegateRef)
	{
		SendCharRef = delegateRef;
	}

	/// <summary>
	/// chr is a 16-bit char forwarded along with the control identifiers and line.
	/// </summary>
	public static void InvokeSendChar(int taskID, int ditIdx, int line, [MarshalAs(UnmanagedType.U2)] char chr)
	{
		if ( SendCharRef != null )
		{
			SendCharRef(taskID, ditIdx, line, chr);
		}
	}
	
	public static void RegisterEraseLastControlInfo(EraseLastControlInfoDelegate delegateRef)
	{
		EraseLastControlInfoRef = delegateRef;
	}

	/// <summary>
	/// Only the context ID is passed; any information about the last control is kept by the
	/// handler, not here.
	/// </summary>
	public static void InvokeEraseLastControlInfo(double contextID)
	{
		if ( EraseLastControlInfoRef != null )
		{
			EraseLastControlInfoRef(contextID);
		}
	}
	
	#endregion Registration
}
