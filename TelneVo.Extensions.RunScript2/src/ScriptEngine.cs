// Python script engine of the script panels (Run Script, Batch Commands, WP12 demo), on
// IronPython and the Dynamic Language Runtime. One engine session keeps one scope, so variables
// live on from one execution to the next; stdout and stderr of the scripts come out as events.
// Scripts reach the program's own classes through clr, as the program's assembly and the
// assemblies it references are loaded into the session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using IronPython.Hosting;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using TelneVo.Library;

namespace TelneVo.Scripting
{
  public class ScriptEngine
  {
    #region Nested types

    public class OutputEventArgs<T> : EventArgs
    {
      public T Value { get; private set; }

      public OutputEventArgs(T value)
      {
        Value = value;
      }
    }

    public enum SourceCodeKind
    {
      Expression,
      Statement,
      Statements,
      StatementsOrExpressions
    }

    /// <summary>
    /// An error of a script: its Python name (e.g. NameError), its message and its stack frames,
    /// the innermost first.
    /// </summary>
    public class RuntimeException : Exception
    {
      public class StackFrame
      {
        public string MethodName { get; private set; }
        public string FileName { get; private set; }
        public int FileLineNumber { get; private set; }
        public string Description { get; private set; }

        internal StackFrame(string methodName, string fileName, int fileLineNumber, string description)
        {
          MethodName = methodName;
          FileName = fileName;
          FileLineNumber = fileLineNumber;
          Description = description;
        }
      }

      public string Name { get; private set; }
      public StackFrame[] StackFrames { get; private set; }

      internal RuntimeException(string name, string message, StackFrame[] stackFrames, Exception innerException)
        : base(message, innerException)
      {
        Name = name;
        StackFrames = stackFrames;
      }
    }

    /// <summary>
    /// Write-only stream that the engine's sys.stdout or sys.stderr writes to; the bytes are
    /// decoded and passed on as text.
    /// </summary>
    private class OutputStream : Stream
    {
      private readonly Encoding m_Encoding;
      private readonly Decoder m_Decoder;
      private readonly Action<string> m_Written;

      public OutputStream(Encoding encoding, Action<string> written)
      {
        m_Encoding = encoding;
        m_Decoder = encoding.GetDecoder();
        m_Written = written;
      }

      public override bool CanRead { get { return false; } }
      public override bool CanSeek { get { return false; } }
      public override bool CanWrite { get { return true; } }
      public override long Length { get { throw new NotSupportedException(); } }
      public override long Position
      {
        get { throw new NotSupportedException(); }
        set { throw new NotSupportedException(); }
      }

      public override void Write(byte[] buffer, int offset, int count)
      {
        // The decoder keeps an incomplete multi-byte character for the next write.
        char[] chars = new char[m_Encoding.GetMaxCharCount(count)];
        int length = m_Decoder.GetChars(buffer, offset, count, chars, 0);
        if (length > 0)
        {
          m_Written(new string(chars, 0, length));
        }
      }

      public override void Flush() { }
      public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
      public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
      public override void SetLength(long value) { throw new NotSupportedException(); }
    }

    #endregion

    #region Events

    public event EventHandler<OutputEventArgs<string>> OutputStringWritten;
    public event EventHandler<OutputEventArgs<string>> OutputErrorStringWritten;

    #endregion

    #region Properties

    /// <summary>
    /// Runs the session's engine in the runtime's debug mode. Read when the session starts, i.e.
    /// at the first banner, execution or look at the variables.
    /// </summary>
    public bool Debug { get; set; }

    /// <summary>
    /// The variables of the session's scope, by name.
    /// </summary>
    public Dictionary<string, object> Variables
    {
      get
      {
        return Scope.GetItems().ToDictionary(_item => _item.Key, _item => (object)_item.Value);
      }
    }

    private Microsoft.Scripting.Hosting.ScriptEngine Engine
    {
      get
      {
        if (m_Engine == null)
        {
          createEngine();
        }
        return m_Engine;
      }
    }

    private ScriptScope Scope
    {
      get
      {
        if (m_Scope == null)
        {
          createEngine();
        }
        return m_Scope;
      }
    }

    #endregion

    #region Fields

    private Microsoft.Scripting.Hosting.ScriptEngine m_Engine;
    private ScriptScope m_Scope;

    #endregion

    #region Methods

    /// <summary>
    /// Writes the name and version of the engine and the platform it runs on to stdout.
    /// </summary>
    public void ShowBanner()
    {
      ScriptScope sys = Python.GetSysModule(Engine);
      writeOutput(OutputStringWritten, MyString.Format("{0} {1} on {2}\r\n",
                                                       Engine.Setup.Names[0],
                                                       sys.GetVariable<string>("version"),
                                                       sys.GetVariable<string>("platform")));
    }

    /// <summary>
    /// Executes the code in the session's scope and returns its value (null for statements).
    /// A Statement is run as the interactive console runs one, so the value of an expression
    /// statement is printed. Any error of the script is thrown as RuntimeException.
    /// </summary>
    public object Execute(string code, SourceCodeKind kind)
    {
      ScriptSource source = Engine.CreateScriptSourceFromString(code, toDlrSourceCodeKind(kind));
      try
      {
        return source.Execute(Scope);
      }
      catch (Exception error)
      {
        throw toRuntimeException(error);
      }
      finally
      {
        // sys.stdout and sys.stderr buffer what the script writes.
        flushOutput();
      }
    }

    private void createEngine()
    {
      Dictionary<string, object> options = new Dictionary<string, object>();
      options["Debug"] = Debug;

      m_Engine = Python.CreateEngine(options);

      Encoding encoding = new UTF8Encoding(false);
      m_Engine.Runtime.IO.SetOutput(new OutputStream(encoding, _text => writeOutput(OutputStringWritten, _text)), encoding);
      m_Engine.Runtime.IO.SetErrorOutput(new OutputStream(encoding, _text => writeOutput(OutputErrorStringWritten, _text)), encoding);

      // The program and what it references, so scripts can import their namespaces.
      Assembly program = typeof(ScriptEngine).Assembly;
      m_Engine.Runtime.LoadAssembly(program);
      foreach (AssemblyName name in program.GetReferencedAssemblies())
      {
        try
        {
          m_Engine.Runtime.LoadAssembly(Assembly.Load(name));
        }
        catch (IOException)
        {
          // Not present on this system; scripts cannot import from it.
        }
      }

      m_Scope = m_Engine.CreateScope();
      // The panels' Modules commands refer to sys directly.
      m_Engine.Execute("import sys", m_Scope);
    }

    private void flushOutput()
    {
      ScriptScope sys = Python.GetSysModule(Engine);
      foreach (string name in new string[] { "stdout", "stderr" })
      {
        object stream;
        if (sys.TryGetVariable(name, out stream) && stream != null)
        {
          Engine.Operations.Invoke(Engine.Operations.GetMember(stream, "flush"));
        }
      }
    }

    private void writeOutput(EventHandler<OutputEventArgs<string>> handler, string text)
    {
      handler.SafeInvoke(this, new OutputEventArgs<string>(text));
    }

    private RuntimeException toRuntimeException(Exception error)
    {
      ExceptionOperations operations = Engine.GetService<ExceptionOperations>();

      string message;
      string name;
      operations.GetExceptionMessage(error, out message, out name);
      // The message comes as Python prints it, after the name.
      if (message.StartsWith(name + ": "))
      {
        message = message.Substring(name.Length + 2);
      }

      RuntimeException.StackFrame[] stackFrames;
      SyntaxErrorException syntaxError = error as SyntaxErrorException;
      if (syntaxError != null)
      {
        // Code that does not compile has not run: its place is where the parser stopped.
        stackFrames = new RuntimeException.StackFrame[]
        {
          createStackFrame("<module>", syntaxError.SourcePath ?? "<string>", syntaxError.Line)
        };
      }
      else
      {
        stackFrames = operations.GetStackFrames(error)
                                .Select(_frame => createStackFrame(_frame.GetMethodName(),
                                                                   _frame.GetFileName(),
                                                                   _frame.GetFileLineNumber()))
                                .ToArray();
      }

      return new RuntimeException(name, message, stackFrames, error);
    }

    private static RuntimeException.StackFrame createStackFrame(string methodName, string fileName, int fileLineNumber)
    {
      // Described as a line of a Python traceback.
      return new RuntimeException.StackFrame(methodName, fileName, fileLineNumber,
                                             MyString.Format("File \"{0}\", line {1}, in {2}",
                                                             fileName, fileLineNumber, methodName));
    }

    private static Microsoft.Scripting.SourceCodeKind toDlrSourceCodeKind(SourceCodeKind kind)
    {
      switch (kind)
      {
        case SourceCodeKind.Expression:
          return Microsoft.Scripting.SourceCodeKind.Expression;
        case SourceCodeKind.Statement:
          return Microsoft.Scripting.SourceCodeKind.SingleStatement;
        case SourceCodeKind.Statements:
          return Microsoft.Scripting.SourceCodeKind.Statements;
        default:
          return Microsoft.Scripting.SourceCodeKind.AutoDetect;
      }
    }

    #endregion
  }
}
