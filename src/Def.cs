namespace PWSet
{
    /// <summary>
    /// 定数定義
    /// </summary>
    class Def
    {
        /// <summary>
        /// メッセージボックスの種類
        /// </summary>
        public enum DlgType
        {
            NORMAL,
            ERR,
            WARNING
        }

        /// <summary>
        /// パスワードチェックの結果
        /// </summary>
        public enum CheckResult
        {
            OK,
            NG
        }
    }
}
