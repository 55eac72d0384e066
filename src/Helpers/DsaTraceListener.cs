using System;
using System.Diagnostics;

namespace Intel.DSA.CommonCore.Helpers
{
  public class DsaTraceListener : TextWriterTraceListener
  {
    public long LogSize { get; protected set; }

    public DsaTraceListener(string path) : base(path)
    {
    }

    /// <summary>
    /// This overload, the format overload and Write all discard their output, so only the message
    /// overload and WriteLine reach the log.
    /// </summary>
    public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
    {
    }

    public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
    {
      // There is already a TAB written into the log in general, so make sure that the message is not sent more than once.
      // Making sure that "sub" messages are sent only once is done in the feeder methods of the TraceSourceHelper.
      if (!message.Contains("\t"))
      {
        return;
      }

      WriteLine(string.Format("{0}\t{1}\t{2}", DateTime.Now, eventType, message));
    }

    public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
    {
    }

    public override void Write(string message)
    {
    }

    public override void WriteLine(string message)
    {
      if ((message == null) || (message == ""))
      {
        return;
      }
      base.WriteLine(message);
      // Counts characters of the message only, not bytes and not the line terminator.
      LogSize += message?.Length ?? 0;
    }
  }
}
