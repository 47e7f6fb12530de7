/*
 * Builds an error dialog from either plain strings or an exception object. The exception-based
 * Show overloads pick a headline, build a plain-text detail report and then hand everything to the
 * string-based Show. The headline is fixed text for ReflectionTypeLoadException and
 * FIFOedException, a registered title from ExceptionTitles, or else the type name. The detail
 * report is built through private StringBuilder extension helpers. The string-based Show may add a
 * hint about the details and opens a MsgBox in error format. ExceptionTitles holds a static
 * type-to-title map that is filled once in its static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// 誤りメッセージを表示するダイアログボックスを扱うオブジェクト
    /// </summary>
    public static class ErrMsgBox
    {
        /// <summary>
        /// Every other helper sends its output through this call, so a change here changes the
        /// layout of every line in the detail report.
        /// </summary>
        private static void appendErrDetails(this StringBuilder errDetailBuilder, string format, params object[] args)
        {
            errDetailBuilder.AppendLineFormat(format, args);
        }

        /// <summary>
        /// Passing an empty format produces the blank separator line used between report sections.
        /// </summary>
        private static void appendErrDetails(this StringBuilder errDetailBuilder)
        {
            appendErrDetails(errDetailBuilder, "");
        }

        private static void appendErrDetailsItem(this StringBuilder errDetailBuilder, string item, string format, params object[] args)
        {
            // The label is left-aligned and padded to 20 columns, so "Source" is followed by 14
            // spaces before its value. When no args are given, the format string is used as the
            // literal value. Braces inside a message or stack trace, such as "{0}", are then
            // printed as they are instead of being parsed as placeholders.
            appendErrDetails(errDetailBuilder, "{0,-20}{1}", item, args.Length == 0 ? format : string.Format(format, args));
        }

        private static void appendErrItems(this StringBuilder errDetailBuilder, Exception exception, bool showStackTrace = true)
        {
            // Exceptionオブジェクトの情報を表示
            appendErrDetailsItem(errDetailBuilder, "Exception", exception.GetType().ToString());
            // Source and TargetSite can be null, so "N/A" takes their place and every item still
            // gets a value column.
            appendErrDetailsItem(errDetailBuilder, "Source", exception.Source ?? "N/A");
            appendErrDetailsItem(errDetailBuilder, "Target Site", exception.TargetSite == null ? "N/A" : exception.TargetSite.ToString());

            // Exception.StackTraceプロパティの情報
            if (showStackTrace)
            {
                // A blank line separates the three header items from the stack trace block.
                errDetailBuilder.appendErrDetails();
                errDetailBuilder.appendErrStackTrace(exception);
            }
        }

        private static void appendErrStackTrace(this StringBuilder errDetailBuilder, Exception exception)
        {
            // The section is a title, an underline, the trace and a trailing blank line.
            // StackTrace is null for an exception that was created but never thrown, which is why
            // "N/A" is used there.
            errDetailBuilder.appendErrDetails("Stack Trace");
            errDetailBuilder.appendErrDetails("-----------");
            errDetailBuilder.appendErrDetails(exception.StackTrace ?? "N/A");
            errDetailBuilder.appendErrDetails();
        }

        private static void appendLoadExceptionDetail(this StringBuilder errDetailBuilder, ReflectionTypeLoadException exception)
        {
            // 登録情報出力
            for (int index = 0; index < exception.LoaderExceptions.Length; index++)
                {
                // Each loader exception is numbered from 0. It gets its message, then the same
                // header and stack-trace block as the outer exception.
                errDetailBuilder.appendErrDetails("LOAD EXCEPTION [{0}]", index);
                errDetailBuilder.appendErrDetailsItem("Message", exception.LoaderExceptions[index].Message ?? "N/A");
                errDetailBuilder.appendErrItems(exception.LoaderExceptions[index]);

                // Only FileNotFoundException entries can add a Fusion Log item, and only when
                // IsMeaningful accepts the log text.
                if (exception.LoaderExceptions[index] is System.IO.FileNotFoundException)
                {
                    var fileNotFoundException = exception.LoaderExceptions[index] as System.IO.FileNotFoundException;

                    if (fileNotFoundException.FusionLog.IsMeaningful())
                    {
                        errDetailBuilder.appendErrDetailsItem("Fusion Log", fileNotFoundException.FusionLog);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same numbered layout as the loader-exception report, applied to each element of
        /// the Exceptions array.
        /// </summary>
        private static void appendFIFOedExceptionDetail(this StringBuilder errDetailBuilder, Exceptions.FIFOedException exception)
        {
            // 登録情報出力
            for (int index = 0; index < exception.Exceptions.Length; index++)
                {
                errDetailBuilder.appendErrDetails("EXCEPTION [{0}]", index);
                errDetailBuilder.appendErrDetailsItem("Message", exception.Exceptions[index].Message ?? "N/A");
                errDetailBuilder.appendErrItems(exception.Exceptions[index]);
            }
        }

        /// <summary>
        /// 誤りメッセージを表示する
        /// </summary>
        /// <param name="form">親フォーム</param>
        /// <param name="message">誤りダイアログのメインメッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="description">説明</param>
        /// <param name="errorDetails">誤り情報の詳細</param>
        /// <param name="descriptionFontType">説明のフォント種別</param>
        public static void Show(Form form, string message, string caption, string description, string errorDetails, Resources.TelneVoFontType descriptionFontType = Resources.TelneVoFontType.SystemDefault)
        {
            // 説明の組み立て
            var descriptionBuilder = new StringBuilder(description);
            // The hint is added only when there are details and the details button is shown, so
            // the text never points at a button the user cannot see.
            if (errorDetails.IsMeaningful() && !TelneVo.Library.GUI.MsgBox.HideDetailsButton)
                {
                descriptionBuilder.AppendLineIfNotEmpty(2);
                // Goes after the separation call so that the hint follows any description the
                // caller passed in.
                descriptionBuilder.Append("For more information, see details.");
            }

            // 誤りダイアログ表示
            new MsgBox(MsgBox.FormFormat.Error, descriptionFontType)
                {
                    // Uses a large, resizable, non-fixed-width window, which leaves room for long
                    // stack traces in the details area.
                    FixedWidth = false,
                    WidthType = MsgBox.FormWidthType.Large,
                    Sizable = true,
                    Caption = caption,
                    Message = message,
                    Description = descriptionBuilder.ToString(),
                    ErrorDetails = errorDetails
                }.Show(form);
        }

        /// <summary>
        /// 指定オブジェクトの情報をもとに誤りメッセージを表示する
        /// </summary>
        /// <param name="form">親フォーム</param>
        /// <param name="exception">例外オブジェクト</param>
        /// <param name="caption">タイトル</param>
        /// <param name="descriptionFontType">説明のフォント種別</param>
        public static void Show(Form form, Exception exception, string caption, Resources.TelneVoFontType descriptionFontType = Resources.TelneVoFontType.SystemDefault)
        {
            // Three separate builders hold the dialog headline, the dialog body text and the
            // detail report, and each is passed to the string-based Show.
            var dialogMessage = new StringBuilder();
            var dialogDescription = new StringBuilder();
            var errDetailBuilder = new StringBuilder();

            // 誤りダイアログ用の情報と詳細情報出力
            errDetailBuilder.appendErrItems(exception);

            // The two special types are checked before ExceptionTitles is consulted. The final
            // else falls back to the short type name, so a NullReferenceException shows
            // "NullReferenceException" as its headline.
            if (exception is ReflectionTypeLoadException)
            {
                dialogMessage.Append("Module Class Not Loaded");
                dialogDescription.Append(exception.Message);

                errDetailBuilder.appendLoadExceptionDetail(exception as ReflectionTypeLoadException);
            }
            else if (exception is Exceptions.FIFOedException)
                {
                dialogMessage.Append("Undefined Multiple Errors");
                dialogDescription.Append("A sequence of exceptions has been caught.");

                errDetailBuilder.appendFIFOedExceptionDetail(exception as Exceptions.FIFOedException);
            }
            else if (ExceptionTitles.Contains(exception))
            {
                dialogMessage.Append(ExceptionTitles.Title(exception));
                dialogDescription.Append(exception.Message);
            }
            else
            {
                dialogMessage.Append(exception.GetType().Name);
                dialogDescription.Append(exception.Message);
            }
            // Only the direct inner exception is added to the report, and its own InnerException
            // is not followed.
            if (exception.InnerException != null)
            {
                errDetailBuilder.appendErrDetails("INNER EXCEPTION");
                errDetailBuilder.appendErrDetailsItem("Message", exception.InnerException.Message ?? "N/A");
                errDetailBuilder.appendErrItems(exception.InnerException);
            }

            // 誤りダイアログ表示
            Show(form, dialogMessage.ToString(), caption, dialogDescription.ToString(), errDetailBuilder.ToString(), descriptionFontType);
        }

        /// <summary>
        /// 指定オブジェクトの情報をもとに誤りメッセージを表示する
        /// </summary>
        /// <param name="form">親フォーム</param>
        /// <param name="exception">例外オブジェクト</param>
        /// <param name="caption">タイトル</param>
        /// <param name="description">説明</param>
        /// <param name="descriptionFontType">説明のフォント種別</param>
        public static void Show(Form form, Exception exception, string caption, string description, Resources.TelneVoFontType descriptionFontType = Resources.TelneVoFontType.SystemDefault)
        {
            var dialogMessage = new StringBuilder();
            // Unlike the previous overload, the caller's description becomes the dialog body in
            // every branch, and exception.Message is not used for it.
            var dialogDescription = new StringBuilder(description);
            var errDetailBuilder = new StringBuilder();

            // 誤りダイアログ用の情報と詳細情報出力
            errDetailBuilder.appendErrItems(exception);

            if (exception is ReflectionTypeLoadException)
            {
                dialogMessage.Append("Module Class Not Loaded");

                errDetailBuilder.appendLoadExceptionDetail(exception as ReflectionTypeLoadException);
            }
            else if (exception is Exceptions.FIFOedException)
            {
                dialogMessage.Append("Undefined Multiple Errors");

                errDetailBuilder.appendFIFOedExceptionDetail(exception as Exceptions.FIFOedException);
            }
            else if (ExceptionTitles.Contains(exception))
            {
                dialogMessage.Append(ExceptionTitles.Title(exception));
            }
            else
            {
                dialogMessage.Append(exception.GetType().Name);
            }
            // Adds the inner exception the same way as the overload above.
            if (exception.InnerException != null)
                {
                errDetailBuilder.appendErrDetails("INNER EXCEPTION");
                errDetailBuilder.appendErrDetailsItem("Message", exception.InnerException.Message ?? "N/A");
                errDetailBuilder.appendErrItems(exception.InnerException);
            }

            // 誤りダイアログ表示
            Show(form, dialogMessage.ToString(), caption, dialogDescription.ToString(), errDetailBuilder.ToString(), descriptionFontType);
        }

        // ----------------------------------------------------------------
        // 定型の例外タイトル
        //

        /// <summary>
        /// 例外ハンドラに誤りダイアログ表示時に定型処理する例外オブジェクトを扱う
        /// </summary>
        public static class ExceptionTitles
        {
            /// <summary>
            /// Maps an exception type to a fixed headline. Lookups also match subclasses of a
            /// registered type.
            /// </summary>
            private static Dictionary<Type, string> s_ExceptionTitles;
            static ExceptionTitles()
            {
                s_ExceptionTitles = new Dictionary<Type, string>();

                // 定型の例外登録
                s_ExceptionTitles.Add(typeof(System.FormatException), "Data Format Invalid");
                // Through the subclass matching in Contains and Title, a FileNotFoundException or
                // any other IOException subclass also gets "I/O Error".
                s_ExceptionTitles.Add(typeof(System.IO.IOException), "I/O Error");
                s_ExceptionTitles.Add(typeof(OperationCanceledException), "Operation Abort");
                // Both ArgumentOutOfRangeException and its base ArgumentException are registered.
                // The exact-key lookup lets the derived type keep its own title, while
                // ArgumentNullException, which has no entry, falls back to "Argument Invalid".
                s_ExceptionTitles.Add(typeof(ArgumentOutOfRangeException), "Argument Out Of Range");
                s_ExceptionTitles.Add(typeof(ArgumentException), "Argument Invalid");
                s_ExceptionTitles.Add(typeof(IndexOutOfRangeException), "Index Out Of Range");
                s_ExceptionTitles.Add(typeof(AccessViolationException), "Protected Memory Access Violation");
            }

            /// <summary>
            /// 全例外タイトルのなかから指定例外オブジェクトに対応する情報を保持しているか判定する
            /// </summary>
            /// <param name="ex">例外オブジェクト</param>
            public static bool Contains(Exception ex)
            {
                // Returns true for an exact type match or for a type derived from any registered
                // key.
                Type exceptionType = ex.GetType();

                // 誤りタイトルに含まれているか場合チェック
                return (s_ExceptionTitles.ContainsKey(exceptionType) ||
                    s_ExceptionTitles.Keys.Any(_key => exceptionType.IsSubclassOf(_key)));
            }

            /// <summary>
            /// 全例外タイトルから指定例外オブジェクトに定型的な誤りタイトルを見つけ、返す
            /// </summary>
            /// <param name="ex">例外オブジェクト</param>
            public static string Title(Exception ex)
            {
                Type exceptionType = ex.GetType();

                // 見つからない場合、サブクラスから定型的な誤りタイトルの特定を試みる。
                if (s_ExceptionTitles.ContainsKey(exceptionType) == false)
                {
                    // The first matching pair in dictionary enumeration order supplies the title.
                    // With no match, FirstOrDefault yields a default pair whose Value is null,
                    // which is why the Show overloads call Contains before Title.
                    return s_ExceptionTitles.FirstOrDefault(_kvPair => exceptionType.IsSubclassOf(_kvPair.Key)).Value;
                }

                // An exact type match takes priority over any base-type entry.
                return s_ExceptionTitles[exceptionType];
            }
        }

        // ----------------------------------------------------------------
        // 誤りダイアログの表示方法定義
        //

        /// <summary>
        /// 誤りメッセージ（種別別）を扱う
        /// </summary>
        public class NotConnException
        {
            /// <summary>
            /// 誤りメッセージを表示する
            /// </summary>
            /// <param name="form">親フォーム</param>
            /// <param name="caption">タイトル</param>
            public static void Show(Form form, string caption)
            {
                // Passes the shared Exceptions.CMODNotConnException object to the exception
                // overload with the default description font, so its headline and details come
                // from the same branches described above.
                ErrMsgBox.Show(form, Exceptions.CMODNotConnException, caption);
            }
        }
    }
}
