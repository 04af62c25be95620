/*
 * Drives one engine session from the console. The command-line arguments are joined into the
 * gateway's start string, and the program exits with code 1 if the session does not start. It then
 * reads a few settings, queues an action and reads its count around EventsLoop, and writes a field
 * before reading it back through native memory. After the gateway is disposed, it registers a
 * message-box callback on the static RteExecutorEndpoint and invokes it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Does the callers' part: the UI's calls through CoreExecutorGateway, then the engine's call of one
/// RteExecutorEndpoint callback.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		const double contextID = 1;
		using (CoreExecutorGateway gateway = new CoreExecutorGateway())
		{
			// The arguments are rejoined with single spaces, so /A=1 and /B=2 given as two
			// arguments reach the engine as the one string "/A=1 /B=2".
			bool started = gateway.InitializeCore(string.Join(" ", args));
			Console.WriteLine("Session started: " + started);
			if (!started)
			{
				Console.WriteLine("The session did not start: the command line takes /Name=Value entries.");
				return 1;
			}
			Console.WriteLine("Signed in as ann: " + gateway.Authenticate("ann", "secret"));
			Console.WriteLine("Date mode of component 0: " + gateway.GetDateMode(0));
			Console.WriteLine("Date separator: " + gateway.GetDate());
			Console.WriteLine("SpecialOldZorder: " + gateway.GetSpecialOldZorder());

			gateway.AddAction(contextID, 1, 0, 42, 0, 0, 0, false, false, 'U', false);
			Console.WriteLine("Pending actions 42 of task 1: " + gateway.GetActionCount(contextID, 1, 42, 'U'));
			gateway.EventsLoop();
			Console.WriteLine("After the events loop: " + gateway.GetActionCount(contextID, 1, 42, 'U'));

			gateway.UpdateFieldValueAndStartRecompute(contextID, 1, 1, "Ann Lee", false);
			IntPtr value = IntPtr.Zero;
			bool isNull = true;
			gateway.GetFieldValue(contextID, 1, 1, ref value, ref isNull);
			Console.WriteLine("Field 1 of task 1: " + (isNull ? "(null)" : Marshal.PtrToStringUni(value)));
			// The managed copy has already been taken by PtrToStringUni, so the native buffer
			// filled by GetFieldValue can be handed back here; value is passed even when isNull
			// came back true.
			gateway.DeAllocateUnmanagedMemoryForString(value);

			gateway.WriteDebugToLog(contextID, "example session running");
			Console.WriteLine("Logical name home: " + gateway.TranslateLogicalName(contextID, "home"));
		}

		// This runs after the using block, so the callback path needs no live gateway; the lambda
		// answers with the style it was given.
		RteExecutorEndpoint.RegisterMessageBox((taskID, title, content, style) =>
		{
			Console.WriteLine("Message box for task " + taskID + ": " + title + " / " + content + " (style " + style + ")");
			return style;
		});
		Console.WriteLine("Message box answered: " + RteExecutorEndpoint.InvokeShowMessageBox(1, "Save", "Save changes?", 4));
		return 0;
	}
}
