namespace TELRELIN.Debug.Loggers
{
    /// <summary>
    /// 日志输出接口
    /// </summary>
    public interface ILogTarget
    {
        /// <summary>
        /// 信息类型
        /// </summary>
        /// <param name="msg">日志信息</param>
        void Notice(string msg);

        /// <summary>
        /// 警告类型
        /// </summary>
        /// <param name="msg">日志信息</param>
        void Warning(string msg);

        /// <summary>
        /// 错误类型
        /// </summary>
        /// <param name="msg">日志信息</param>
        void Error(string msg);
    }
}
