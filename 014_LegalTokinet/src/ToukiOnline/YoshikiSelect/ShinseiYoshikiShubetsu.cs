namespace Legal.Tokinet.ToukiOnline.YoshikiSelect
{
    /// <summary>
    /// 送信済の申請から作る申請の様式の種類
    /// </summary>
    public enum ShinseiYoshikiShubetsu
    {
        /// <summary>補正の届出</summary>
        HoseiTodokedeYoshiki,
        /// <summary>取下げの届出</summary>
        TorisageTodokedeYoshiki,
    }
}
