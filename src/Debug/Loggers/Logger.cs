/*
 * A single shared logger that substitutes arguments into a message, prefixes a local timestamp and
 * forwards the text to an ILogTarget at one of three priorities. Initialize must run first because
 * it fills the per-priority filter table and stores the target. Before that, IsFiltered and the
 * target call both fail. Each output method checks its priority's filter flag first, so a
 * suppressed message is never formatted.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.Debug.Loggers
{
    public sealed class Logger
    {
        public enum Priority
        {
            Notice,
            Warning,
            Error,
        }

        #region メンバ変数

        /// <summary>インスタンス</summary>
        private static readonly Logger instance = new Logger();

        /// <summary>ログコントローラインタフェースのインスタンス</summary>
        private ILogTarget LogTarget;

        /// <summary>フィルタ</summary>
        private Dictionary<Priority, bool> priorities = new Dictionary<Priority, bool>();

        #endregion

        #region プロパティ

        /// <summary>インスタンスを取得します。</summary>
        public static Logger Instance
        {
            get { return instance; }
        }

        #endregion

        #region メソッド

        #region コンストラクタ（オーバーロードによる初期化用コンストラクタ含む）

        /// <summary>具象クラスのインスタンスを除いて、Singletonパターンとする</summary>
        private Logger()
        {
        }

        #endregion

        public void Initialize(ILogTarget logTarget)
        {
            // Clearing first lets Initialize run again, since Dictionary.Add throws on a key
            // already present; a repeat call also discards filters set earlier.
            priorities.Clear();
            priorities.Add(Priority.Notice, false);
            priorities.Add(Priority.Warning, false);
            priorities.Add(Priority.Error, false);
            LogTarget = logTarget;
        }

        /// <summary>ログ出力を抑制したい重要度を指定する</summary>
        public void SetFilter(Priority prio)
        {
            // The indexer setter adds a missing key, so this works before Initialize, but
            // Initialize later resets the flag to false.
            priorities[prio] = true;
        }

        /// <summary>ログ出力対象としたい重要度を指定する</summary>
        public void UnsetFilter(Priority prio)
        {
            priorities[prio] = false;
        }

        /// <summary>すべてのフィルタを解除する</summary>
        public void ClearFilter()
        {
            // Keys are copied out first because writing to a Dictionary inside a foreach over it
            // can invalidate the enumerator.
            List<Priority> tempPriorities = new List<Priority>();
            foreach (KeyValuePair<Priority, bool> pair in priorities)
            {
                tempPriorities.Add(pair.Key);
            }

            for (int i = 0; i < tempPriorities.Count; i++)
            {
                priorities[tempPriorities[i]] = false;
            }
        }

        /// <summary>指定された重要度のログがフィルタリング対象かを調べる</summary>
        private bool IsFiltered(Priority prio)
        {
            // Throws KeyNotFoundException if Initialize has not filled the table.
            return priorities[prio];
        }

        /// <summary>日付を付加</summary>
        private string AddDateTime(string msg)
        {
            // In a .NET custom format, '/' and ':' become the current culture's date and time
            // separators, and HH is a 24-hour clock.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + msg;
        }
        

        #region ログ出力

        public void Notice(string format, params object[] args)
        {
            if (IsFiltered(Priority.Notice))
            {
                return;
            }

            // Placeholders are substituted before the timestamp is prepended, so the timestamp
            // text is never scanned for them.
            format = CreateFormat(format, args);
            format = AddDateTime(format);
            LogTarget.Notice(format);
        }

        public void Warning(string format, params object[] args)
        {
            if (IsFiltered(Priority.Warning))
            {
                return;
            }

            format = CreateFormat(format, args);
            format = AddDateTime(format);
            LogTarget.Warning(format);
        }

        public void Error(string format, params object[] args)
        {
            if (IsFiltered(Priority.Error))
            {
                return;
            }

            format = CreateFormat(format, args);
            format = AddDateTime(format);
            LogTarget.Error(format);
        }

        #endregion

        private string CreateFormat(string format, params object[] args)
        {
            // Example: format "{0} of {1}" with args (3, null) gives "3 of "; a placeholder with a
            // format spec such as {0:x} stays untouched.
            for (var i = 0; i < args.Length; ++i)
            {
                // Plain text replacement rather than string.Format, so stray braces never throw; a
                // null arg becomes an empty string.
                format = format.Replace("{" + i + "}", args[i] == null ? string.Empty : args[i].ToString());
            }
            return format;
        }

        #endregion
    }
}
